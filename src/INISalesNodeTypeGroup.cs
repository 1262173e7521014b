/*
 * Parses a two-item CSV row into a sales node type group, holding a validated group code and the
 * array of sales node types it allows, and throws UserException on the first bad item.
 */
using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Central
{
    public class INISalesNodeTypeGroup
    {
        private string m_SalesNodeTypeGroupCD = null;
        private AllowSalesNodeTypeCode[] m_AllowSalesNodeTypes = null;

        // 販売ノード種別群コード
        public string SalesNodeTypeGroupCD
        {
            get { return m_SalesNodeTypeGroupCD; }
        }

        public AllowSalesNodeTypeCode[] AllowSalesNodeTypes
        {
            get { return m_AllowSalesNodeTypes; }
        }

        public INISalesNodeTypeGroup(string inCSVString)
        {
            CSV csv = new CSV(inCSVString, CSV.StringStyle.DoubleQuotes | CSV.StringStyle.EmptyIsNull | CSV.StringStyle.IgnoreEmptyItem);
            if (csv.Items.Length != 2)
            {
                throw new UserException("SalesNodeTypeGroup CSV Invalid : ItemCount");
            }
            Code_SalesNodeTypeGroupCD.CheckResultCode tresult = Code_SalesNodeTypeGroupCD.Check(csv[0], out m_SalesNodeTypeGroupCD);
            if (tresult != Code_SalesNodeTypeGroupCD.CheckResultCode.Normal)
            {
                throw new UserException("SalesNodeTypeGroup CSV Invalid : SalesNodeTypeGroupCD Error " + csv[0] + " " + tresult.ToString());
            }
            // The second item is a ';'-separated list with empty entries dropped, so "1;;3" gives
            // two entries and an empty item gives an empty array.
            string[] strSalesNodeTypes = csv[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            m_AllowSalesNodeTypes = new AllowSalesNodeTypeCode[strSalesNodeTypes.Length];
            for (int ii= 0; ii < strSalesNodeTypes.Length; ++ii)
            {
                // Each entry is parsed straight into its array slot by EnumMethod.TryParse_Number;
                // the first entry it rejects aborts construction.
                if (!EnumMethod.TryParse_Number(strSalesNodeTypes[ii], out m_AllowSalesNodeTypes[ii]))
                {
                    throw new UserException("SalesNodeTypeGroup CSV Invalid : AllowSalesNodeType Error " + strSalesNodeTypes[ii]);
                }
            }
        }
    }
}
