/*
 * Parses a four-item CSV row into a shared DB group: its validated code, two integer limits and a
 * list of validated shared DB codes, throwing UserException on the first bad item.
 * LimitFreeSpaceBytes converts the megabyte limit through FileControl on every read. Compare
 * orders groups by code for sorting.
 */
using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Central
{
    public class INISharedDBGroup
    {
        private string m_SharedDBGroupCD = null;
        private int m_MaximumOwnerCount;
        private int m_LimitFreeSpaceMB;
        private string[] m_SharedDBCDs = null;

        // 共有DB群コード
        public string SharedDBGroupCD
        {
            get { return m_SharedDBGroupCD; }
        }

        public int MaximumOwnerCount
        {
            get { return m_MaximumOwnerCount; }
        }
        public int LimitFreeSpaceMB
        {
            get { return m_LimitFreeSpaceMB; }
        }
        /// <summary>
        /// Computed on each access rather than stored, so it always follows LimitFreeSpaceMB.
        /// </summary>
        public long LimitFreeSpaceBytes
        {
            get { return FileControl.GetFileSize(LimitFreeSpaceMB, FileControl.SizeUnit.MB); }
        }

        public string[] SharedDBCDs
        {
            get { return m_SharedDBCDs; }
        }

        public INISharedDBGroup(string inCSVString)
        {
            CSV csv = new CSV(inCSVString, CSV.StringStyle.DoubleQuotes | CSV.StringStyle.EmptyIsNull | CSV.StringStyle.IgnoreEmptyItem);
            // Exactly four items are required; empty items are kept as "", so a blank field keeps
            // its place: a blank number fails its check and a blank list gives no shared DBs.
            if (csv.Items.Length != 4)
            {
                throw new UserException("SharedDBGroup CSV Invalid : ItemCount");
            }
            Code_SharedDBGroupCD.CheckResultCode tresult = Code_SharedDBGroupCD.Check(csv[0], out m_SharedDBGroupCD);
            if (tresult != Code_SharedDBGroupCD.CheckResultCode.Normal)
            {
                throw new UserException("SharedDBGroup CSV Invalid : SharedDBGroupCD Error " + csv[0] + " " + tresult.ToString());
            }
            // int.TryParse also rejects values outside the int range, while negative numbers pass.
            if(!int.TryParse(csv[1], out m_MaximumOwnerCount))
            {
                throw new UserException("SharedDBGroup CSV Invalid : MaximumOwnerCount Error " + csv[1]);
            }
            if (!int.TryParse(csv[2], out m_LimitFreeSpaceMB))
            {
                throw new UserException("SharedDBGroup CSV Invalid : LimitFreeSpaceMB Error " + csv[2]);
            }
            // The fourth item is a ';'-separated list with empty entries dropped, so "A;;B" yields
            // two codes.
            string[] strShardDBCDs = csv[3].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            m_SharedDBCDs = new string[strShardDBCDs.Length];
            for (int ii = 0; ii < strShardDBCDs.Length; ++ii)
            {
                // Each code is validated, and the value Check returns through strWk is stored in
                // place of the raw entry; duplicate codes are kept as given.
                Code_SharedDBCD.CheckResultCode tresultsharedDBCD = Code_SharedDBCD.Check(strShardDBCDs[ii], out string strWk);
                if (tresultsharedDBCD != Code_SharedDBCD.CheckResultCode.Normal)
                {
                    throw new UserException("SharedDBGroup CSV Invalid : SharedDBCD Error " + strShardDBCDs[ii] + " " + tresultsharedDBCD.ToString());
                }
                m_SharedDBCDs[ii] = strWk;
            }
        }

        /// <summary>
        /// Case-insensitive, culture-sensitive comparison of SharedDBGroupCD, usable as a
        /// Comparison delegate when sorting groups.
        /// </summary>
        public static int Compare(INISharedDBGroup inX, INISharedDBGroup inY)
        {
            return string.Compare(inX.SharedDBGroupCD, inY.SharedDBGroupCD, true);
        }
    }
}
