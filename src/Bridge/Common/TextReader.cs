using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Reads an embedded text resource line by line.
    /// </summary>
    public class TextReader : IDisposable
    {
        private StreamReader m_StreamReader;

        /// <summary>The line that the last Read gave.</summary>
        public string Line { get; private set; }

        public TextReader(Assembly inAssembly, string inResourceName, Encoding inEncoding)
        {
            Stream loStream = inAssembly.GetManifestResourceStream(inResourceName);

            if (loStream == null)
                throw new UserException("Resource Not Found:" + inResourceName);

            m_StreamReader = new StreamReader(loStream, inEncoding);
        }

        /// <summary>
        /// Moves to the next line; false at the end.
        /// </summary>
        public bool Read()
        {
            Line = m_StreamReader.ReadLine();

            return Line != null;
        }

        public void Dispose()
        {
            m_StreamReader.Dispose();
        }
    }
}
