/*
 * Supplies the default mail and message text templates as static properties. Each template is read
 * from an embedded text resource on first access and kept in a private static field afterward.
 * Every getter checks its field for null, calls doGetResourceString with its own resource key when
 * needed, and returns the stored string. doGetResourceString reads the resource line by line,
 * trims each line, drops blank lines and turns an "<empty>" marker into a bare line break. The
 * file also declares AllowSalesNodeTypeCode, an enum of node type codes grouped by hundreds.
 */
using System;
using System.Text;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Central
{
    public class TextResource
    {
        /// <summary>
        /// Null means not yet loaded. Once set, the field is never reset, so later reads return the
        /// same string without touching the resource again.
        /// </summary>
        private static String s_OwnerEntryMail_Body = null;
        public static String Default_OwnerEntryMail_Body
        {
            get
            {
                if (s_OwnerEntryMail_Body == null)
                {
                    // The load runs inside the getter, so a failure reading the resource surfaces
                    // to the caller of the property and leaves the field null for the next
                    // attempt.
                    s_OwnerEntryMail_Body = doGetResourceString("OwnerEntryMail_Body");
                }
                return s_OwnerEntryMail_Body;
            }
        }


        /// <summary>
        /// This template has a separate field and resource from the regular owner entry body, so
        /// either can be read without loading the other.
        /// </summary>
        private static String s_OwnerEntryMail_Body_Trial = null;
        public static String Default_OwnerEntryMail_Body_Trial
        {
            get
            {
                if (s_OwnerEntryMail_Body_Trial == null)
                {
                    s_OwnerEntryMail_Body_Trial = doGetResourceString("OwnerEntryMail_Body_Trial");
                }
                return s_OwnerEntryMail_Body_Trial;
            }
        }


        private static String s_OwnerRemoveMail_Body = null;
        public static String Default_OwnerRemoveMail_Body
        {
            get
            {
                if (s_OwnerRemoveMail_Body == null)
                {
                    s_OwnerRemoveMail_Body = doGetResourceString("OwnerRemoveMail_Body");
                }
                return s_OwnerRemoveMail_Body;
            }
        }


        private static String s_OwnerDeleteMail_Body = null;
        public static String Default_OwnerDeleteMail_Body
        {
            get
            {
                if (s_OwnerDeleteMail_Body == null)
                {
                    // The resource key here is OwnerDelete_Mail_Body, with an underscore before
                    // Mail that the property name lacks, so the embedded file must be named after
                    // this key.
                    s_OwnerDeleteMail_Body = doGetResourceString("OwnerDelete_Mail_Body");
                }
                return s_OwnerDeleteMail_Body;
            }
        }


        private static String s_NodeDeleteMail_Body = null;
        public static String Default_NodeDeleteMail_Body
        {
            get
            {
                if (s_NodeDeleteMail_Body == null)
                {
                    // This key has the same shape as the owner delete template:
                    // NodeDelete_Mail_Body, not NodeDeleteMail_Body.
                    s_NodeDeleteMail_Body = doGetResourceString("NodeDelete_Mail_Body");
                }
                return s_NodeDeleteMail_Body;
            }
        }


        private static String s_NodeMail_Body = null;
        public static String Default_NodeMail_Body
        {
            get
            {
                if (s_NodeMail_Body == null)
                {
                    s_NodeMail_Body = doGetResourceString("NodeMail_Body");
                }
                return s_NodeMail_Body;
            }
        }


        private static String s_CenterUserEntryMail_Body = null;
        public static String Default_CenterUserEntryMail_Body
        {
            get
            {
                if (s_CenterUserEntryMail_Body == null)
                {
                    s_CenterUserEntryMail_Body = doGetResourceString("CenterUserEntryMail_Body");
                }
                return s_CenterUserEntryMail_Body;
            }
        }


        private static String s_CenterUserPasswordResetMail_Body = null;
        public static String Default_CenterUserPasswordResetMail_Body
        {
            get
            {
                if (s_CenterUserPasswordResetMail_Body == null)
                {
                    s_CenterUserPasswordResetMail_Body = doGetResourceString("CenterUserPasswordResetMail_Body");
                }
                return s_CenterUserPasswordResetMail_Body;
            }
        }


        private static String s_UserEntryMail_Body = null;
        public static String Default_UserEntryMail_Body
        {
            get
            {
                if (s_UserEntryMail_Body == null)
                {
                    s_UserEntryMail_Body = doGetResourceString("UserEntryMail_Body");
                }
                return s_UserEntryMail_Body;
            }
        }


        private static String s_UserPasswordResetMail_Body = null;
        public static String Default_UserPasswordResetMail_Body
        {
            get
            {
                if (s_UserPasswordResetMail_Body == null)
                {
                    s_UserPasswordResetMail_Body = doGetResourceString("UserPasswordResetMail_Body");
                }
                return s_UserPasswordResetMail_Body;
            }
        }


        private static String s_AppOwnerEntryMail_Body = null;
        public static String Default_AppOwnerEntryMail_Body
        {
            get
            {
                if (s_AppOwnerEntryMail_Body == null)
                {
                    s_AppOwnerEntryMail_Body = doGetResourceString("AppOwnerEntryMail_Body");
                }
                return s_AppOwnerEntryMail_Body;
            }
        }


        private static String s_AppOwnerMoveToMail_Body = null;
        public static String Default_AppOwnerMoveToMail_Body
        {
            get
            {
                if (s_AppOwnerMoveToMail_Body == null)
                {
                    s_AppOwnerMoveToMail_Body = doGetResourceString("AppOwnerMoveToMail_Body");
                }
                return s_AppOwnerMoveToMail_Body;
            }
        }


        private static String s_AppOwnerRemoveMail_Body = null;
        public static String Default_AppOwnerRemoveMail_Body
        {
            get
            {
                if (s_AppOwnerRemoveMail_Body == null)
                {
                    s_AppOwnerRemoveMail_Body = doGetResourceString("AppOwnerRemoveMail_Body");
                }
                return s_AppOwnerRemoveMail_Body;
            }
        }


        private static String s_Message_Node_Entry = null;
        public static String Default_Message_Node_Entry
        {
            get
            {
                if (s_Message_Node_Entry == null)
                {
                    s_Message_Node_Entry = doGetResourceString("Message_Node_Entry");
                }
                return s_Message_Node_Entry;
            }
        }


        private static String s_Message_Node_Update = null;
        public static String Default_Message_Node_Update
        {
            get
            {
                if (s_Message_Node_Update == null)
                {
                    s_Message_Node_Update = doGetResourceString("Message_Node_Update");
                }
                return s_Message_Node_Update;
            }
        }


        private static String s_Message_Node_Remove = null;
        public static String Default_Message_Node_Remove
        {
            get
            {
                if (s_Message_Node_Remove == null)
                {
                    s_Message_Node_Remove = doGetResourceString("Message_Node_Remove");
                }
                return s_Message_Node_Remove;
            }
        }


        private static String s_Message_NodeCost_Update = null;
        public static String Default_Message_NodeCost_Update
        {
            get
            {
                if (s_Message_NodeCost_Update == null)
                {
                    s_Message_NodeCost_Update = doGetResourceString("Message_NodeCost_Update");
                }
                return s_Message_NodeCost_Update;
            }
        }


        private static String s_Message_NodeCost_Notes = null;
        public static String Default_Message_NodeCost_Notes
        {
            get
            {
                if (s_Message_NodeCost_Notes == null)
                {
                    s_Message_NodeCost_Notes = doGetResourceString("Message_NodeCost_Notes");
                }
                return s_Message_NodeCost_Notes;
            }
        }


        /// <summary>
        /// The start and end pieces are separate resources with separate caches, and each comes
        /// back ending in a line break if it has any text.
        /// </summary>
        private static String s_Daily_MailBody_Start = null;
        public static String Default_Daily_MailBody_Start
        {
            get
            {
                if (s_Daily_MailBody_Start == null)
                {
                    s_Daily_MailBody_Start = doGetResourceString("Daily_MailBody_Start");
                }
                return s_Daily_MailBody_Start;
            }
        }


        private static String s_Daily_MailBody_End = null;
        public static String Default_Daily_MailBody_End
        {
            get
            {
                if (s_Daily_MailBody_End == null)
                {
                    s_Daily_MailBody_End = doGetResourceString("Daily_MailBody_End");
                }
                return s_Daily_MailBody_End;
            }
        }

        private static String s_PhoneEntry_EMailBody = null;
        public static String Default_PhoneEntry_EMailBody
        {
            get
            {
                if (s_PhoneEntry_EMailBody == null)
                {
                    s_PhoneEntry_EMailBody = doGetResourceString("PhoneEntry_EMailBody");
                }
                return s_PhoneEntry_EMailBody;
            }
        }

        /// <summary>
        /// The SMS text passes through the same line handling as the mail bodies, so it too ends
        /// with Environment.NewLine and loses any blank lines not written as &lt;empty&gt;.
        /// </summary>
        private static String s_PhoneEntry_SMSMessage = null;
        public static String Default_PhoneEntry_SMSMessage
        {
            get
            {
                if (s_PhoneEntry_SMSMessage == null)
                {
                    s_PhoneEntry_SMSMessage = doGetResourceString("PhoneEntry_SMSMessage");
                }
                return s_PhoneEntry_SMSMessage;
            }
        }


        /// <summary>
        /// Loads the embedded text file named "lorrevia.com.UCS.Central.&lt;name&gt;.txt" from this
        /// assembly, read with the system default encoding, so the build must embed each template
        /// under exactly that name.
        /// </summary>
        private static String doGetResourceString(string inResourceName)
        {
            System.Text.StringBuilder TextBuilder = new StringBuilder();

            // Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on .NET
            // Core and later, so non-ASCII template text decodes differently across runtimes. The
            // using block disposes the reader even when reading throws.
            using (TextReader DR = new TextReader(System.Reflection.Assembly.GetExecutingAssembly(), "lorrevia.com.UCS.Central." + inResourceName + ".txt", Encoding.Default))
            {
                while (DR.Read())
                {
                    // Trimming removes indentation and trailing spaces, so a line holding only
                    // whitespace counts as blank and is dropped.
                    String Line = DR.Line.Trim();
                    if (String.IsNullOrEmpty(Line) == false)
                    {
                        // A line reading <empty> in any letter case adds only a line break, which
                        // is how a template keeps a blank line that would otherwise vanish.
                        if (String.Compare(Line, "<empty>", true) != 0)
                        {
                            TextBuilder.Append(Line);
                        }
                        // Every kept line gets a break, the last included. For example, lines
                        // "Dear user", "", "<EMPTY>", "Thanks" yield "Dear user", break, break,
                        // "Thanks", break.
                        TextBuilder.Append(Environment.NewLine);
                    }
                }
            }

            // A resource with no non-blank lines yields an empty string. Since that is not null,
            // the calling getter still caches it and does not reload.
            return TextBuilder.ToString();
        }
    }

    /// <summary>
    /// Values are grouped by the hundreds digit: 1xx are Windows variants, 2xx are Linux variants,
    /// and 300 and 400 are single entries.
    /// </summary>
    public enum AllowSalesNodeTypeCode
    {
        /// <summary>
        /// The base entry of each family ends in 00, and the hosting variants within it use 10 to
        /// 90.
        /// </summary>
        Windows = 100,
        WindowsOnAzureRole = 110,
        WindowsOnAzureVM = 120,
        WindowsOnAmazon = 130,
        WindowsOnHitachiCloud = 190,
        Linux = 200,
        LinuxOnAzureVM = 220,
        LinuxOnAmazon = 230,
        LinuxOnHitachiCloud = 290,
        SQLAzure = 300,
        NetworkDevice = 400
    }
}
