using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A point in time in UTC, kept as it is given.
    /// </summary>
    public class UTCDateTime
    {
        public DateTime DateTime { get; private set; }

        public UTCDateTime(DateTime inDateTime)
        {
            DateTime = inDateTime;
        }
    }
}
