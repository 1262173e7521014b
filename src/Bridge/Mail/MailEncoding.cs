namespace lorrevia.com.Bridge.Mail
{
    /// <summary>
    /// How a mail body is encoded; stored as its number.
    /// </summary>
    public enum MailEncoding
    {
        SevenBit = 0,
        QuotedPrintable = 1
    }
}
