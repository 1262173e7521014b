using System;
using System.Collections.Generic;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// One CSV line split at its commas. Empty items are kept as "", so every column keeps its
    /// place; with a quote style an item may stand in double quotes.
    /// </summary>
    public class CSV
    {
        [Flags]
        public enum StringStyle
        {
            DoubleQuotes = 1,
            EmptyIsNull = 2,
            IgnoreEmptyItem = 4,
            TextInCSV = 8,
            NeedQuotation = 16,
            Double = 32
        }

        private const StringStyle c_QuoteStyles = StringStyle.DoubleQuotes | StringStyle.TextInCSV | StringStyle.NeedQuotation | StringStyle.Double;

        public string[] Items { get; private set; }

        public string this[int inIndex]
        {
            get { return Items[inIndex]; }
        }

        public CSV(string inCSVString, StringStyle inStyle)
        {
            // EmptyIsNull: a null line reads as an empty one.
            if (inCSVString == null && (inStyle & StringStyle.EmptyIsNull) != 0)
            {
                inCSVString = string.Empty;
            }
            // An empty line gives no items rather than one empty item, whatever the style.
            if (inCSVString.Length == 0)
            {
                Items = new string[0];
                return;
            }

            bool lbUseQuotes = (inStyle & c_QuoteStyles) != 0;
            bool lbInQuotes = false;
            List<string> loItems = new List<string>();
            StringBuilder loItem = new StringBuilder();

            for (int lxx = 0; lxx < inCSVString.Length; lxx++)
            {
                char lcChar = inCSVString[lxx];

                if (lbInQuotes)
                {
                    // Inside quotes a comma stays, "" is one quote and a single quote closes.
                    if (lcChar != '"')
                    {
                        loItem.Append(lcChar);
                    }
                    else if (lxx + 1 < inCSVString.Length && inCSVString[lxx + 1] == '"')
                    {
                        loItem.Append('"');
                        lxx++;
                    }
                    else
                    {
                        lbInQuotes = false;
                    }
                }
                else if (lcChar == '"' && lbUseQuotes && loItem.Length == 0)
                {
                    lbInQuotes = true;
                }
                else if (lcChar == ',')
                {
                    loItems.Add(loItem.ToString());
                    loItem.Clear();
                }
                else
                {
                    loItem.Append(lcChar);
                }
            }
            loItems.Add(loItem.ToString());

            Items = loItems.ToArray();
        }
    }
}
