using System;
using System.Threading;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Waits for a named system mutex on construction and holds it until Dispose.
    /// </summary>
    public class WaitMutex : IDisposable
    {
        /// <summary>
        /// The name of each range is the prefix of the mutex name; Global is seen by every
        /// session of the machine.
        /// </summary>
        public enum MutexRangeCode
        {
            Global
        }

        private Mutex m_Mutex;

        public WaitMutex(string inName, MutexRangeCode inMutexRange)
        {
            m_Mutex = new Mutex(false, inMutexRange.ToString() + "\\" + inName);
            m_Mutex.WaitOne();
        }

        public void Dispose()
        {
            m_Mutex.ReleaseMutex();
            m_Mutex.Dispose();
        }
    }
}
