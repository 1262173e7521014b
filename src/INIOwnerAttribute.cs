/*
 * Parses one CSV row describing an owner attribute into read-only codes and feature flags,
 * throwing UserException on the first malformed field. The constructor validates the owner
 * attribute, shared DB group and sales node type group codes. It then reads flags by position from
 * a start index that depends on the row length. Later columns are optional and fall back to false,
 * or to a default size for the private library limit. The shared DB group and sales node type
 * group objects are fetched lazily from the INISystemValues singleton by their codes. Compare
 * orders rows by owner attribute code for sorting.
 */
using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Central
{
    public class INIOwnerAttribute
    {
        private string m_OwnerAttributeCD = null;
        private string m_SharedDBGroupCD = null;
        private INISharedDBGroup m_INISharedDBGroup = null;
        private string m_SalesNodeTypeGroupCD = null;
        private INISalesNodeTypeGroup m_INISalesNodeTypeGroup = null;
        private bool m_AllowAPI;
        private bool m_AllowExtensionData;
        private bool m_AllowCustomWatch;
        private bool m_AllowLocalLANWatch;
        private bool m_AllowStatistics;
        private bool m_AllowPhoneEntry = false;
        private bool m_AllowSMS = false;
        private bool m_AllowCallPhone = false;
        private bool m_AllowCallPhone_Automatic = false;
        private bool m_AllowCallPhone_Manual = false;
        private bool m_AllowTCPPortWatch = false;
        private bool m_UseControlAgentWatch = false;
        private bool m_UseControlEndpointSeparate = false;
        private bool m_UseControlCallPhoneNode = false;
        private bool m_AllowCallPhone_Automatic_PhoneEntry = false;
        private bool m_AllowDTS = false;
        private bool m_AllowTwoFactorAuth = false;
        private bool m_AllowBrowserDownload = false;
        private bool m_AllowWebHookRelation = false;
        private bool m_AllowLB4 = false;
        /// <summary>
        /// Size limit in megabytes as given in the row, or 2048 when the column is absent or blank;
        /// m_LB4_PrivateLIB_MaximumBytes is derived from it once in the constructor.
        /// </summary>
        private int m_LB4_PrivateLIB_MaximumMB;
        private long m_LB4_PrivateLIB_MaximumBytes;

        // オーナー属性コード
        public string OwnerAttributeCD
        {
            get { return m_OwnerAttributeCD; }
        }

        // オーナー共有DB群コード
        public string SharedDBGroupCD
        {
            get { return m_SharedDBGroupCD; }
        }
        public INISharedDBGroup INISharedDBGroup
        {
            get
            {
                // The lookup result is cached only when it is non-null, so a code that the system
                // values do not resolve is looked up again on every read.
                if (m_INISharedDBGroup == null)
                {
                    INISystemValues values = INISystemValues.GetInstance();
                    m_INISharedDBGroup = values.GetINISharedDBGroup(SharedDBGroupCD);
                }
                return m_INISharedDBGroup;
            }
        }

        // 販売ノード種別群コード
        public string SalesNodeTypeGroupCD
        {
            get { return m_SalesNodeTypeGroupCD; }
        }
        public INISalesNodeTypeGroup INISalesNodeTypeGroup
        {
            get
            {
                // Same caching as INISharedDBGroup; a 7-item row asks for the group coded
                // "Default".
                if (m_INISalesNodeTypeGroup == null)
                {
                    INISystemValues values = INISystemValues.GetInstance();
                    m_INISalesNodeTypeGroup = values.GetINISalesNodeTypeGroup(SalesNodeTypeGroupCD);
                }
                return m_INISalesNodeTypeGroup;
            }
        }

        public bool AllowAPI
        {
            get { return m_AllowAPI; }
        }

        public bool AllowExtensionData
        {
            get { return m_AllowExtensionData; }
        }

        public bool AllowCustomWatch
        {
            get { return m_AllowCustomWatch; }
        }
        public bool AllowLocalLANWatch
        {
            get { return m_AllowLocalLANWatch; }
        }
        public bool AllowStatistics
        {
            get { return m_AllowStatistics; }
        }
        /// <summary>
        /// Optional flag: false when the row is too short to include its column or when the column
        /// is blank; the same holds for every flag below it.
        /// </summary>
        public bool AllowPhoneEntry
        {
            get { return m_AllowPhoneEntry; }
        }
        public bool AllowSMS
        {
            get { return m_AllowSMS; }
        }
        public bool AllowCallPhone
        {
            get { return m_AllowCallPhone; }
        }
        public bool AllowCallPhone_Automatic
        {
            get { return m_AllowCallPhone_Automatic; }
        }
        public bool AllowCallPhone_Manual
        {
            get { return m_AllowCallPhone_Manual; }
        }
        public bool AllowTCPPortWatch
        {
            get { return m_AllowTCPPortWatch; }
        }
        /// <summary>
        /// Agent管理機能使用可否
        /// </summary>
        public bool UseControlAgentWatch
        {
            get { return m_UseControlAgentWatch; }
        }
        /// <summary>
        /// EndpointSeparate管理機能使用可否
        /// </summary>
        public bool UseControlEndpointSeparate
        {
            get { return m_UseControlEndpointSeparate; }
        }
        /// <summary>
        /// CallPhone-Node管理機能使用可否
        /// </summary>
        public bool UseControlCallPhoneNode
        {
            get { return m_UseControlCallPhoneNode; }
        }
        /// <summary>
        /// 自動架電-PhoneEntry使用可否
        /// </summary>
        public bool AllowCallPhone_Automatic_PhoneEntry
        {
            get { return m_AllowCallPhone_Automatic_PhoneEntry; }
        }
        /// <summary>
        /// DTS配布使用可否
        /// </summary>
        public bool AllowDTS
        {
            get { return m_AllowDTS; }
        }
        /// <summary>
        /// 2要素認証使用可否
        /// </summary>
        public bool AllowTwoFactorAuth
        {
            get { return m_AllowTwoFactorAuth; }
        }
        /// <summary>
        /// ブラウザDL使用可否
        /// </summary>
        public bool AllowBrowserDownload
        {
            get { return m_AllowBrowserDownload; }
        }
        /// <summary>
        /// WebHook連携使用可否
        /// </summary>
        public bool AllowWebHookRelation
        {
            get { return m_AllowWebHookRelation; }
        }
        /// <summary>
        /// LB4.0使用可否
        /// </summary>
        public bool AllowLB4
        {
            get { return m_AllowLB4; }
        }
        public int LB4_PrivateLIB_MaximumMB
        {
            get { return m_LB4_PrivateLIB_MaximumMB; }
        }
        /// <summary>
        /// Byte form of LB4_PrivateLIB_MaximumMB, fixed at construction.
        /// </summary>
        public long LB4_PrivateLIB_MaximumBytes
        {
            get { return m_LB4_PrivateLIB_MaximumBytes; }
        }

        /// <summary>
        /// Column layout: 0 owner attribute code, 1 shared DB group code, then optionally 2 sales
        /// node type group code, then the flags from nItemIx onward; every flag offset below is
        /// relative to nItemIx, so both layouts share the same reading code.
        /// </summary>
        public INIOwnerAttribute(string inCSVString)
        {
            int nItemIx;
            // Empty items are kept as "" by CSV, so a blank column keeps its place and counts as
            // an empty value.
            CSV csv = new CSV(inCSVString, CSV.StringStyle.DoubleQuotes | CSV.StringStyle.EmptyIsNull | CSV.StringStyle.IgnoreEmptyItem);
            // Fewer than 7 items cannot hold the two codes plus the five required flags.
            if (csv.Items.Length < 7)
            {
                throw new UserException("OwnerAttribute CSV Invalid : ItemCount");
            }
            // Exactly 7 items means the sales node type group column is absent: AllowAPI is read
            // from index 2 through AllowStatistics at index 6. A row without the group column
            // therefore can never carry optional flags; any longer row must include it.
            if (csv.Items.Length == 7)
            {
                m_SalesNodeTypeGroupCD = "Default";
                nItemIx = 2;
            }
            else
            {
                // With 8 or more items, index 2 is the sales node type group code and the flags
                // shift one place right. An 8-item row reads AllowAPI at 3 and AllowStatistics at
                // 7, and every optional flag stays false because 8 is not greater than nItemIx +
                // 5.
                Code_SalesNodeTypeGroupCD.CheckResultCode tresultsalesnodetypegroupcd = Code_SalesNodeTypeGroupCD.Check(csv[2], out m_SalesNodeTypeGroupCD);
                if (tresultsalesnodetypegroupcd != Code_SalesNodeTypeGroupCD.CheckResultCode.Normal)
                {
                    throw new UserException("OwnerAttribute CSV Invalid : SalesNodeTypeGroupCD Error " + csv[2] + " " + tresultsalesnodetypegroupcd.ToString());
                }
                nItemIx = 3;
            }

            // Codes are checked after the layout is chosen, so a bad sales node type group code is
            // reported before a bad owner attribute code; each field keeps the value Check hands
            // back through its out parameter.
            Code_OwnerAttributeCD.CheckResultCode tresultowneraattributecd = Code_OwnerAttributeCD.Check(csv[0], out m_OwnerAttributeCD);
            if (tresultowneraattributecd != Code_OwnerAttributeCD.CheckResultCode.Normal)
            {
                throw new UserException("OwnerAttribute CSV Invalid : OwnerAttributeCD Error " + csv[0] + " " + tresultowneraattributecd.ToString());
            }
            Code_SharedDBGroupCD.CheckResultCode tresultshareddbgroupcd = Code_SharedDBGroupCD.Check(csv[1], out m_SharedDBGroupCD);
            if (tresultshareddbgroupcd != Code_SharedDBGroupCD.CheckResultCode.Normal)
            {
                throw new UserException("OwnerAttribute CSV Invalid : SharedDBGroupCD Error " + csv[1] + " " + tresultshareddbgroupcd.ToString());
            }
            // AllowAPI（API使用）
            m_AllowAPI = doGetBool(csv, nItemIx, "AllowAPI", null);
            // AllowExtensionData（EXT情報）
            m_AllowExtensionData = doGetBool(csv, nItemIx+1, "AllowExtensionData", null);
            // AllowCustomWatch（カスタム対応）
            m_AllowCustomWatch = doGetBool(csv, nItemIx+2, "AllowCustomWatch", null);
            // AllowLocalLANWatch（GW～ソフト間LAN情報利用）
            m_AllowLocalLANWatch = doGetBool(csv, nItemIx + 3, "AllowLocalLANWatch", null);
            // AllowStatistics（統計情報）
            m_AllowStatistics = doGetBool(csv, nItemIx + 4, "AllowStatistics", null);
            // AllowPhoneEntry
            if (csv.Items.Length > nItemIx + 5)
            {
                // Only the first column of this group is length-checked, so a row that reaches
                // index nItemIx + 5 is expected to carry all five phone-related columns through
                // nItemIx + 9; blank ones still fall back to false.
                m_AllowPhoneEntry = doGetBool(csv, nItemIx + 5, "AllowPhoneEntry", false);
                // AllowSMS（SMS）
                m_AllowSMS = doGetBool(csv, nItemIx + 6, "AllowSMS", false);
                // AllowCallPhone（架電）
                m_AllowCallPhone = doGetBool(csv, nItemIx + 7, "AllowCallPhone", false);
                // AllowCallPhone_Automatic（架電-自動）
                m_AllowCallPhone_Automatic = doGetBool(csv, nItemIx + 8, "AllowCallPhone_Automatic", false);
                // AllowCallPhone_Manual（架電-半自動）
                m_AllowCallPhone_Manual = doGetBool(csv, nItemIx + 9, "AllowCallPhone_Manual", false);
            }
            else
            {
                // The row ends before this group, so all five flags are off, matching their field
                // initializers.
                m_AllowPhoneEntry = false;
                m_AllowSMS = false;
                m_AllowCallPhone = false;
                m_AllowCallPhone_Automatic = false;
                m_AllowCallPhone_Manual = false;
            }
            // AllowTCPPortWatch（TCPポートモニタ機能）
            if (csv.Items.Length > nItemIx + 10)
            {
                // From here each column is tested on its own, so a row may stop after any of them
                // and the remaining flags stay false.
                m_AllowTCPPortWatch = doGetBool(csv, nItemIx + 10, "AllowTCPPortWatch", false);
            }
            else
            {
                m_AllowTCPPortWatch = false;
            }
            // UseControlAgentWatch（Agent管理機能使用可否）
            if (csv.Items.Length > nItemIx + 11)
            {
                // The three control-management flags are read as a unit once index nItemIx + 11
                // exists, so the row is expected to reach nItemIx + 13.
                m_UseControlAgentWatch = doGetBool(csv, nItemIx + 11, "UseControlAgentWatch", false);
                // UseControlEndpointSeparate（EndpointSeparate管理機能使用可否）
                m_UseControlEndpointSeparate = doGetBool(csv, nItemIx + 12, "UseControlEndpointSeparate", false);
                // UseControlCallPhoneNode（CallPhone-Node管理機能使用可否）
                m_UseControlCallPhoneNode = doGetBool(csv, nItemIx + 13, "UseControlCallPhoneNode", false);
            }
            else
            {
                m_UseControlAgentWatch = false;
                m_UseControlEndpointSeparate = false;
                m_UseControlCallPhoneNode = false;
            }
            // AllowCallPhone_Automatic_PhoneEntry
            if (csv.Items.Length > nItemIx + 14)
            {
                m_AllowCallPhone_Automatic_PhoneEntry = doGetBool(csv, nItemIx + 14, "AllowCallPhone_Automatic_PhoneEntry", false);
            }
            else
            {
                m_AllowCallPhone_Automatic_PhoneEntry = false;
            }
            // AllowDTS（DTS配布機能使用可否）
            if (csv.Items.Length > nItemIx + 15)
            {
                m_AllowDTS = doGetBool(csv, nItemIx + 15, "AllowDTS", false);
            }
            else
            {
                m_AllowDTS = false;
            }
            // AllowTwoFactorAuth（2要素認証対応）
            if (csv.Items.Length > nItemIx + 16)
            {
                m_AllowTwoFactorAuth = doGetBool(csv, nItemIx + 16, "AllowTwoFactorAuth", false);
            }
            else
            {
                m_AllowTwoFactorAuth = false;
            }
            // AllowBrowserDownload（ブラウザDL機能使用可否）
            if (csv.Items.Length > nItemIx + 17)
            {
                m_AllowBrowserDownload = doGetBool(csv, nItemIx + 17, "AllowBrowserDownload", false);
            }
            else
            {
                m_AllowBrowserDownload = false;
            }
            // AllowWebHookRelation（WebHook連携使用可否）
            if (csv.Items.Length > nItemIx + 18)
            {
                m_AllowWebHookRelation = doGetBool(csv, nItemIx + 18, "AllowWebHookRelation", false);
            }
            else
            {
                m_AllowWebHookRelation = false;
            }
            // AllowLB4（LB4.0使用可否）
            if (csv.Items.Length > nItemIx + 19)
            {
                // In the layout with a group column nItemIx is 3, so AllowLB4 sits at index 22 and
                // needs at least 23 items.
                m_AllowLB4 = doGetBool(csv, nItemIx + 19, "AllowLB4", false);
            }
            else
            {
                m_AllowLB4 = false;
            }
            // LB4_PrivateLIB_MaximumMB（LB4.0 PrivateLIB最大MB）
            if (csv.Items.Length > nItemIx + 20)
            {
                // A blank column and a missing column both give 2048 MB, while non-integer text
                // throws; zero or a negative number passes through unchanged.
                m_LB4_PrivateLIB_MaximumMB = doGetInt(csv, nItemIx + 20, "LB4_PrivateLIB_MaximumMB", 2048);
            }
            else
            {
                m_LB4_PrivateLIB_MaximumMB = 2048;
            }
            // The MB value is widened to long before multiplying: the default 2048 gives 2048 *
            // 1024 * 1024 = 2,147,483,648 bytes, one more than int.MaxValue, which int arithmetic
            // could not hold.
            m_LB4_PrivateLIB_MaximumBytes = m_LB4_PrivateLIB_MaximumMB;
            m_LB4_PrivateLIB_MaximumBytes *= 1024;
            m_LB4_PrivateLIB_MaximumBytes *= 1024;
        }

        /// <summary>
        /// Reads one trimmed column as a bool. Blank text returns inDefault, or throws the "Empty"
        /// error when inDefault is null. Text that bool.TryParse rejects throws the "Invalid" error
        /// naming the keyword and the text; true or false are accepted in any letter case.
        /// </summary>
        private bool doGetBool(CSV inCSV, int inIndex, string inKeyword, bool? inDefault)
        {
            string csv = inCSV[inIndex].Trim();
            if(string.IsNullOrEmpty(csv))
            {
                if (inDefault == null)
                {
                    throw new UserException($"OwnerAttribute CSV Empty : {inKeyword}");
                }
                return (bool)inDefault;
            }
            bool bOut;
            if (!bool.TryParse(csv, out bOut))
            {
                throw new UserException($"OwnerAttribute CSV Invalid : {inKeyword} Error {csv}");
            }
            return bOut;
        }
        /// <summary>
        /// Same rules as doGetBool, for int: int.TryParse uses the current culture's number format,
        /// and values outside the int range count as invalid.
        /// </summary>
        private int doGetInt(CSV inCSV, int inIndex, string inKeyword, int? inDefault)
        {
            string csv = inCSV[inIndex].Trim();
            if (string.IsNullOrEmpty(csv))
            {
                if (inDefault == null)
                {
                    throw new UserException($"OwnerAttribute CSV Empty : {inKeyword}");
                }
                return (int)inDefault;
            }
            int nOut;
            if (!int.TryParse(csv, out nOut))
            {
                throw new UserException($"OwnerAttribute CSV Invalid : {inKeyword} Error {csv}");
            }
            return nOut;
        }

        /// <summary>
        /// Orders by OwnerAttributeCD ignoring case under the current culture, returning negative,
        /// zero or positive as string.Compare does; usable as a sort comparison.
        /// </summary>
        public static int Compare(INIOwnerAttribute inX, INIOwnerAttribute inY)
        {
            return string.Compare(inX.OwnerAttributeCD, inY.OwnerAttributeCD, true);
        }
    }
}
