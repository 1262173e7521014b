using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// An error whose message is meant for the user or the operator, thrown by the parsers and
    /// lookups of the settings.
    /// </summary>
    public class UserException : Exception
    {
        public UserException(string inMessage)
            : base(inMessage)
        {
        }
    }
}
