namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// The version of the system messages that a new owner starts with; stored as its number.
    /// </summary>
    public enum SystemMessageVersionCode
    {
        AppBridgeForWindows_Version200 = 200
    }

    /// <summary>
    /// Whether a response watch recovers from DNS errors; stored as its number.
    /// </summary>
    public enum DNSRecoveryTypeCode
    {
        Use = 1
    }

    /// <summary>
    /// Whether a response watch follows HTTP redirects; stored as its number.
    /// </summary>
    public enum HttpAutoRedirectTypeCode
    {
        Use = 1
    }
}
