using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Common
{
    public static class UCSEnvironments
    {
        /// <summary>
        /// The code of this system, from the environment variable UCS_SYSTEMCD.
        /// </summary>
        public static string SystemCD
        {
            get
            {
                string lsSystemCD = Environment.GetEnvironmentVariable("UCS_SYSTEMCD");

                if (string.IsNullOrEmpty(lsSystemCD))
                    throw new UserException("UCS_SYSTEMCD is not set");

                return lsSystemCD;
            }
        }
    }
}
