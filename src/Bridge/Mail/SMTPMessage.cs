namespace lorrevia.com.Bridge.Mail
{
    public class SMTPMessage
    {
        /// <summary>
        /// Bytes of the subject on the first header line: a 76-byte line less "Subject: ".
        /// </summary>
        public const int Default_Subject_HeaderBytes_Maximum_1st = 67;

        /// <summary>
        /// Bytes of the subject on each following header line: a 76-byte line less the leading
        /// space.
        /// </summary>
        public const int Default_Subject_HeaderBytes_Maximum_2nd = 75;
    }
}
