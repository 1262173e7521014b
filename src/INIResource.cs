namespace lorrevia.com.UCS.Central
{
    public static class INIResource
    {
        /// <summary>
        /// Replaces the format tokens of the settings, %lt; %gt; %quot; and %nbsp;, with &lt;,
        /// &gt;, a double quote and a space; %Name% placeholders and all other text stay.
        /// </summary>
        public static string ReplaceResourceString(string inString)
        {
            return inString.Replace("%lt;", "<").Replace("%gt;", ">").Replace("%quot;", "\"").Replace("%nbsp;", " ");
        }
    }
}
