using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A settings store: the UTF-8 file &lt;INISTORE_FOLDER&gt;/&lt;appName&gt;/&lt;id&gt;/&lt;storeName&gt;.ini
    /// (INISTORE_FOLDER is the current directory when unset). Its first line is "[CODE]", the
    /// store code, then one "Key=Value" record a line, split at the first '='. A key on several
    /// lines has several values, in file order; blank lines are skipped.
    /// </summary>
    public class INIStore
    {
        private string m_Path;
        private bool m_ReadOnly;
        private string m_Text;
        private string m_StoreCD;
        private List<KeyValuePair<string, string>> m_Records;

        /// <summary>
        /// The keys that a Get...Value call answered with its default because they had no
        /// records; Save writes them.
        /// </summary>
        private Dictionary<string, string> m_Defaults = new Dictionary<string, string>();

        public INIStore(string inAppName, string inID, string inStoreName, bool inReadOnly, bool inMustExist)
        {
            string lsFolder = Environment.GetEnvironmentVariable("INISTORE_FOLDER");

            m_Path = Path.Combine(string.IsNullOrEmpty(lsFolder) ? Directory.GetCurrentDirectory() : lsFolder, inAppName, inID, inStoreName + ".ini");
            m_ReadOnly = inReadOnly;

            doRead(doReadText());

            if (inMustExist == true && StoreCDNotFound == true)
                throw new UserException("INIStore Not Found:" + m_Path);
        }

        /// <summary>True when the file, or its [CODE] line, is missing.</summary>
        public bool StoreCDNotFound
        {
            get { return m_StoreCD == null; }
        }

        /// <summary>The values of a key.</summary>
        public KeyValues this[string inKey]
        {
            get { return new KeyValues(this, inKey, m_Records.Where(r => r.Key == inKey).Select(r => r.Value).ToArray()); }
        }

        /// <summary>The records as "Key=Value" lines, in file order, without the [CODE] line.</summary>
        public string[] INIRecordStrings
        {
            get { return m_Records.Select(r => r.Key + "=" + r.Value).ToArray(); }
        }

        /// <summary>
        /// Writes the store code, the stored records and then the defaults that were answered;
        /// a value with line breaks is written one record a line.
        /// </summary>
        public void Save(string inStoreCD)
        {
            IEnumerable<string> loDefaultRecords = m_Defaults.SelectMany(d => d.Value.Replace("\r\n", "\n").Split('\n').Select(v => d.Key + "=" + v));

            doWrite(inStoreCD, INIRecordStrings.Concat(loDefaultRecords));
        }

        /// <summary>
        /// Replaces the records with the given lines, keeping the [CODE] line where there is one.
        /// A line without '=' or with an empty key is refused and nothing is written.
        /// </summary>
        public void Save_INIStrings(string[] inINIStrings)
        {
            foreach (string lsINIString in inINIStrings)
            {
                if (lsINIString.IndexOf('=') <= 0)
                    throw new UserException("INIStore Invalid Record:" + lsINIString);
            }

            doWrite(m_StoreCD, inINIStrings);
        }

        /// <summary>
        /// Reads the file again; true, with the new records taken, when its text has changed.
        /// </summary>
        public bool Refresh()
        {
            string lsText = doReadText();

            if (lsText == m_Text)
                return false;

            doRead(lsText);

            return true;
        }

        private string doReadText()
        {
            return File.Exists(m_Path) ? File.ReadAllText(m_Path) : null;
        }

        private void doRead(string inText)
        {
            m_Text = inText;
            m_StoreCD = null;
            m_Records = new List<KeyValuePair<string, string>>();

            if (inText == null)
                return;

            string[] loLines = inText.Replace("\r\n", "\n").Split('\n');

            if (loLines[0].StartsWith("[") && loLines[0].EndsWith("]"))
            {
                m_StoreCD = loLines[0].Substring(1, loLines[0].Length - 2);
            }

            // The [CODE] line and blank lines have no '=' and are passed over.
            foreach (string lsLine in loLines)
            {
                int lnIndex = lsLine.IndexOf('=');

                if (lnIndex > 0)
                {
                    m_Records.Add(new KeyValuePair<string, string>(lsLine.Substring(0, lnIndex), lsLine.Substring(lnIndex + 1)));
                }
            }
        }

        private void doWrite(string inStoreCD, IEnumerable<string> inRecords)
        {
            if (m_ReadOnly == true)
                throw new UserException("INIStore ReadOnly:" + m_Path);

            List<string> loLines = new List<string>();

            if (inStoreCD != null)
            {
                loLines.Add("[" + inStoreCD + "]");
            }
            loLines.AddRange(inRecords);

            Directory.CreateDirectory(Path.GetDirectoryName(m_Path));
            File.WriteAllLines(m_Path, loLines);
        }

        /// <summary>
        /// The values of one key, read as the store's settings read them.
        /// </summary>
        public class KeyValues
        {
            private delegate bool TryParser<T>(string inValue, out T outValue);

            private INIStore m_INIStore;
            private string m_Key;

            /// <summary>The key's values in file order; empty when the key is absent.</summary>
            public string[] Params { get; private set; }

            public KeyValues(INIStore inINIStore, string inKey, string[] inParams)
            {
                m_INIStore = inINIStore;
                m_Key = inKey;
                Params = inParams;
            }

            /// <summary>The first value when it is not empty, else the default.</summary>
            public string GetStringSingleValue(string inDefault)
            {
                return doGetSingleValue(inDefault) ?? inDefault;
            }

            public int GetIntSingleValue(int inDefault)
            {
                return doGetParsedValue(inDefault, int.TryParse);
            }

            public bool GetBoolSingleValue(bool inDefault)
            {
                return doGetParsedValue(inDefault, bool.TryParse);
            }

            /// <summary>The values joined with line breaks, else the default.</summary>
            public string GetStringMultiLineValue(string inDefault)
            {
                if (doAnswerDefault(inDefault) == true)
                    return inDefault;

                return string.Join(Environment.NewLine, Params);
            }

            /// <summary>
            /// Notes the default for Save when the key has no records.
            /// </summary>
            private bool doAnswerDefault(string inDefault)
            {
                if (Params.Length != 0)
                    return false;

                m_INIStore.m_Defaults[m_Key] = inDefault;

                return true;
            }

            /// <summary>The first value, or null when the default is to be used.</summary>
            private string doGetSingleValue(string inDefault)
            {
                if (doAnswerDefault(inDefault) == true || Params[0].Length == 0)
                    return null;

                return Params[0];
            }

            private T doGetParsedValue<T>(T inDefault, TryParser<T> inTryParse)
            {
                string lsValue = doGetSingleValue(inDefault.ToString());

                if (lsValue == null)
                    return inDefault;

                T loValue;

                if (inTryParse(lsValue, out loValue) == false)
                    throw new UserException("INIStore Invalid Value:" + m_Key + "=" + lsValue);

                return loValue;
            }
        }
    }
}
