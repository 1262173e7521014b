namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// The rule that every code follows: 1 to 32 letters, digits, '-' or '_'.
    /// </summary>
    public abstract class Code
    {
        public enum CheckResultCode
        {
            Normal,
            Empty,
            TooLong,
            InvalidChar
        }

        /// <summary>
        /// On success outResult is the code unchanged; else it says what is wrong.
        /// </summary>
        public static CheckResultCode Check(string inCode, out string outResult)
        {
            if (string.IsNullOrEmpty(inCode))
            {
                outResult = "Code is empty";

                return CheckResultCode.Empty;
            }

            if (inCode.Length > 32)
            {
                outResult = "Code is longer than 32 characters:" + inCode;

                return CheckResultCode.TooLong;
            }

            foreach (char lcChar in inCode)
            {
                if (char.IsAsciiLetterOrDigit(lcChar) == false && lcChar != '-' && lcChar != '_')
                {
                    outResult = "Code has an invalid character '" + lcChar + "':" + inCode;

                    return CheckResultCode.InvalidChar;
                }
            }

            outResult = inCode;

            return CheckResultCode.Normal;
        }
    }
}
