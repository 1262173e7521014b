/*
 * Tests two readers by their results: INIDebug, whose Redirect_URLs follow the DEBUGVALUES store
 * through Refresh and Reload, and TextResource, whose public static template properties must all
 * keep the same text rules.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace lorrevia.com.UCS.Central.Tests
{
    public class DebugAndTemplateTests
    {
        [Fact]
        public void INIDebug_RedirectURLs_FollowTheStoreFile()
        {
            // The blank line between the two records is skipped, so both values come back in file
            // order.
            TestStore.Write("DEBUGVALUES", "[TestSys]", "Redirect_URLs=http://a.localhost/", "", "Redirect_URLs=http://b.localhost/");
            INIDebug debug = new INIDebug();
            Assert.Equal(new[] { "http://a.localhost/", "http://b.localhost/" }, debug.Redirect_URLs);

            // With the file text unchanged, Refresh must keep the same array instance, not build
            // an equal one.
            string[] before = debug.Redirect_URLs;
            debug.Refresh();
            Assert.Same(before, debug.Redirect_URLs);

            TestStore.Write("DEBUGVALUES", "[TestSys]", "Redirect_URLs=http://c.localhost/");
            debug.Refresh();
            Assert.Equal(new[] { "http://c.localhost/" }, debug.Redirect_URLs);

            // This text has no [CODE] line, yet Reload must still take its record.
            TestStore.Write("DEBUGVALUES", "Redirect_URLs=http://d.localhost/");
            debug.Reload();
            Assert.Equal(new[] { "http://d.localhost/" }, debug.Redirect_URLs);
        }

        [Fact]
        public void TextResource_EveryTemplate_IsReadByTheRules()
        {
            PropertyInfo[] templates = typeof(TextResource).GetProperties(BindingFlags.Public | BindingFlags.Static);
            // Adding or removing a template property must update this count.
            Assert.Equal(22, templates.Length);

            foreach (PropertyInfo template in templates)
            {
                string text = (string)template.GetValue(null);
                Assert.EndsWith(Environment.NewLine, text);
                Assert.DoesNotContain("<empty>", text);
                // No line may start or end with white space.
                Assert.All(text.Split(Environment.NewLine), line => Assert.Equal(line.Trim(), line));
            }

            // "<empty>" becomes an empty line.
            Assert.Equal("", TextResource.Default_OwnerEntryMail_Body.Split(Environment.NewLine)[1]);
            Assert.Single(TextResource.Default_Daily_MailBody_Start.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
