/*
 * Exercises INISystemValues against a real store file in a per-run temporary folder that TestStore
 * sets up. Each test deletes or writes the SYSTEMVALUES file first. It then calls a static entry
 * point (GetINIStrings, SaveINIStrings) or reloads the shared instance that GetInstance returns,
 * and checks what was parsed. The instance is process-wide, so tests depend on Reload or
 * TestStore.Load to drop values left by earlier tests. The checks cover default filling, keeping
 * the "[TestSys]" code line first in the file, UserException on bad input, and the rule methods
 * for node types, owner lists, phone prefixes and reject times.
 */
using System;
using System.IO;
using System.Linq;
using lorrevia.com.Bridge.Common;
using Xunit;
using static lorrevia.com.UCS.Central.INISystemValues;

namespace lorrevia.com.UCS.Central.Tests
{
    public class SystemValuesTests
    {
        /// <summary>
        /// Store file every test reads or writes; TestStore.PathOf puts it under the per-run
        /// folder, so no test touches a store outside that folder.
        /// </summary>
        private static readonly string s_SystemValuesPath = TestStore.PathOf("SYSTEMVALUES");

        [Fact]
        public void GetINIStrings_OnNewStore_SavesEveryDefault()
        {
            // Removing the file makes GetINIStrings meet a missing store, the case in which it has
            // to write every default and the code line.
            if (File.Exists(s_SystemValuesPath))
                File.Delete(s_SystemValuesPath);

            string[] records = INISystemValues.GetINIStrings();

            Assert.Contains("Mail_FromAddress=info@service.example", records);
            Assert.Contains("CreateOwner_StatusHoldingTimeMinutes=60", records);
            // The default mail body spans several lines while the store holds one record per line.
            // So the expected records are the body split on Environment.NewLine, each prefixed
            // with the key, in the same order.
            string[] bodyLines = TextResource.Default_OwnerEntryMail_Body.Split(Environment.NewLine);
            Assert.Equal(bodyLines.Select(l => "Owner_Entry_Mail_Body=" + l), records.Where(r => r.StartsWith("Owner_Entry_Mail_Body=")));
            // The code line comes from UCS_SYSTEMCD, which TestStore sets to TestSys, and must be
            // the first line of the written file.
            Assert.Equal("[TestSys]", File.ReadLines(s_SystemValuesPath).First());
            // A second call must return the same records, which shows the first call saved them
            // and that defaults are not appended again.
            Assert.Equal(records, INISystemValues.GetINIStrings());

            // The template saved one record a line reads back as the same text.
            INISystemValues values = INISystemValues.GetInstance();
            // GetInstance hands back an object shared across the process that may still hold an
            // earlier test's values, so Reload is needed before reading.
            values.Reload();
            Assert.Equal(TextResource.Default_OwnerEntryMail_Body, values.Owner_Entry_Mail_Body);
        }

        [Fact]
        public void GetINIStrings_StoreWithoutCodeLine_KeepsItsRecordsAndAddsDefaults()
        {
            // Written without the code line to cover an older-style store. The existing record
            // must stay first and suppress that key's default, missing defaults are added, and the
            // code line still ends up at the top of the file.
            TestStore.Write("SYSTEMVALUES", "Mail_FromAddress=ops@example.test");

            string[] records = INISystemValues.GetINIStrings();

            Assert.Equal("Mail_FromAddress=ops@example.test", records[0]);
            Assert.DoesNotContain("Mail_FromAddress=info@service.example", records);
            Assert.Contains("MonitorDataExpireHours=240", records);
            Assert.Equal("[TestSys]", File.ReadLines(s_SystemValuesPath).First());
        }

        [Fact]
        public void SaveINIStrings_EditedValues_AreLoaded()
        {
            TestStore.Load("Mail_FromAddress=old@example.test");

            // The repeated SMTP_Backward_OwnerCDs key shows a key can carry a list kept in record
            // order. The Slack value checks that an '=' after the first one stays part of the
            // value, and "true" checks boolean parsing.
            INISystemValues.SaveINIStrings(new[] { "Mail_FromAddress=ops@example.test", "CreateOwner_StatusHoldingTimeMinutes=15", "Mail_UseReplyTos=true", "Slack_title_link=https://chat.example.test/?a=b", "SMTP_Backward_OwnerCDs=own1", "SMTP_Backward_OwnerCDs=own2" });
            INISystemValues values = INISystemValues.GetInstance();
            values.Reload();

            Assert.Equal("ops@example.test", values.Mail_FromAddress);
            Assert.Equal(15, values.CreateOwner_StatusHoldingTimeMinutes);
            Assert.True(values.Mail_UseReplyTos);
            Assert.Equal("https://chat.example.test/?a=b", values.Slack_title_link);
            Assert.Equal(new[] { "own1", "own2" }, values.SMTP_Backward_OwnerCDs);
            Assert.Equal("[TestSys]", File.ReadLines(s_SystemValuesPath).First());
        }

        [Theory]
        [InlineData("broken line")]
        [InlineData("=no key")]
        public void SaveINIStrings_BadLine_IsRefusedAndNothingWritten(string inBadLine)
        {
            TestStore.Load("Mail_FromAddress=old@example.test");
            string before = File.ReadAllText(s_SystemValuesPath);

            // One line lacks '=' and the other has an empty key; either must make SaveINIStrings
            // throw a UserException quoting the line.
            UserException ex = Assert.Throws<UserException>(() => INISystemValues.SaveINIStrings(new[] { "Mail_FromAddress=new@example.test", inBadLine }));

            Assert.Contains(inBadLine, ex.Message);
            // The file is unchanged even though the first line was valid, so every line is
            // validated before anything is written.
            Assert.Equal(before, File.ReadAllText(s_SystemValuesPath));
        }

        [Fact]
        public void GetInstance_GivesStoredValuesDefaultsTemplatesAndTokens()
        {
            // A stored but empty Mail_FromAddress falls back to its default, an absent
            // Message_Node_Entry falls back to its TextResource template, and the %lt; and %gt;
            // tokens are turned into < and >.
            INISystemValues values = TestStore.Load("Mail_SubjectPrefix=[UCS]", "Mail_FromAddress=", "Message_Node_Update=a%lt;b%gt;");

            Assert.Equal("[UCS]", values.Mail_SubjectPrefix);
            Assert.Equal("info@service.example", values.Mail_FromAddress);
            Assert.Equal(60, values.CreateOwner_StatusHoldingTimeMinutes);
            Assert.Equal(TextResource.Default_Message_Node_Entry, values.Message_Node_Entry);
            Assert.Equal("a<b>", values.Message_Node_Update);
            // The %PhoneIncidentID% placeholder is still present in the returned text; only the
            // fixed start and end of this message are checked.
            Assert.Contains("<a href=\"/UCSWebPublish/PhoneIncident.aspx?piid=%PhoneIncidentID%\" Target=\"", values.Message_User_PhoneNumberAction_CallPhone);
            Assert.EndsWith("</a>を参照下さい", values.Message_User_PhoneNumberAction_CallPhone);
        }

        [Fact]
        public void GetInstance_StoredIntThatDoesNotParse_ThrowsNamingItsKey()
        {
            // The bad int fails while the instance loads inside TestStore.Load, not later when the
            // property is read, and the message carries the key.
            UserException ex = Assert.Throws<UserException>(() => TestStore.Load("MonitorDataExpireHours=abc"));

            Assert.Contains("MonitorDataExpireHours", ex.Message);
        }

        [Fact]
        public void RefreshAndReload_LoadTheChangedStore()
        {
            INISystemValues values = TestStore.Load("Mail_FromAddress=a@example.test");
            // With no list records stored, each of the four list kinds yields one entry coded
            // Default and the skip-owner list is empty.
            Assert.Equal(new[] { "Default", "Default", "Default", "Default" }, doListCodes(values));
            INIWebGateRoute[] routes = values.INIWebGateRoutes;

            values.Refresh();
            // Refreshing an unchanged store leaves the route array as the same object, not a
            // rebuilt copy.
            Assert.Same(routes, values.INIWebGateRoutes);

            // This rewrite supplies one record for each list kind; the skip-owner code own1 is
            // expected back upper-cased.
            TestStore.Write("SYSTEMVALUES", "[TestSys]", "Mail_FromAddress=b@example.test", "OwnerAttributes=Light,Main,Web,false,false,false,false,true", "SharedDBGroups=Main,1,2,", "SalesNodeTypeGroups=Web,100", "WebGateRoutes=R2,gate.localhost,8443", "SkipExceptedMessageOwnerCDs=own1");
            values.Refresh();

            Assert.Equal("b@example.test", values.Mail_FromAddress);
            // Expected: one code each from owner attributes, shared DB groups, node type groups
            // and routes, then OWN1, following doListCodes' order.
            Assert.Equal(new[] { "Light", "Main", "Web", "R2", "OWN1" }, doListCodes(values));

            TestStore.Write("SYSTEMVALUES", "[TestSys]", "Mail_FromAddress=c@example.test", "WebGateRoutes=R3,gate.localhost,8443");
            // After Reload the three list kinds missing from the new file drop back to a single
            // Default entry instead of keeping the values from the previous refresh, and the skip
            // list is empty again.
            values.Reload();

            Assert.Equal("c@example.test", values.Mail_FromAddress);
            Assert.Equal(new[] { "Default", "Default", "Default", "R3" }, doListCodes(values));
        }

        /// <summary>
        /// Joins the codes of all five lists into one array in a fixed order, so one equality check
        /// shows both the entries and which list each came from.
        /// </summary>
        private static string[] doListCodes(INISystemValues inValues)
        {
            return inValues.INIOwnerAttributes.Select(a => a.OwnerAttributeCD)
                .Concat(inValues.INISharedDBGroups.Select(g => g.SharedDBGroupCD))
                .Concat(inValues.INISalesNodeTypeGroups.Select(g => g.SalesNodeTypeGroupCD))
                .Concat(inValues.INIWebGateRoutes.Select(r => r.WebGateRouteCD))
                .Concat(inValues.SkipExceptedMessageOwnerIDs).ToArray();
        }

        [Fact]
        public void NodeRules_WithDefaults()
        {
            INISystemValues values = TestStore.Load();

            // Default display names per node type code; a stored Node_Display_<code> record
            // overrides one, as NodeRules_WithStoredLists shows for SQLAzure.
            Assert.Equal("Windows(On-Premises)", values.EditNodeType(AllowSalesNodeTypeCode.Windows));
            Assert.Equal("Windows(Microsoft Azure Cloud Services)", values.EditNodeType(AllowSalesNodeTypeCode.WindowsOnAzureRole));
            Assert.Equal("Windows(Microsoft Azure Virtual Machines)", values.EditNodeType(AllowSalesNodeTypeCode.WindowsOnAzureVM));
            Assert.Equal("Windows(Amazon EC2)", values.EditNodeType(AllowSalesNodeTypeCode.WindowsOnAmazon));
            Assert.Equal("Windows(Hitachi Cloud)", values.EditNodeType(AllowSalesNodeTypeCode.WindowsOnHitachiCloud));
            Assert.Equal("Linux(On-Premises)", values.EditNodeType(AllowSalesNodeTypeCode.Linux));
            Assert.Equal("Linux(Microsoft Azure Virtual Machines)", values.EditNodeType(AllowSalesNodeTypeCode.LinuxOnAzureVM));
            Assert.Equal("Linux(Amazon EC2)", values.EditNodeType(AllowSalesNodeTypeCode.LinuxOnAmazon));
            Assert.Equal("Linux(Hitachi Cloud)", values.EditNodeType(AllowSalesNodeTypeCode.LinuxOnHitachiCloud));
            Assert.Equal("Databases Host", values.EditNodeType(AllowSalesNodeTypeCode.SQLAzure));
            Assert.Equal("Network Device", values.EditNodeType(AllowSalesNodeTypeCode.NetworkDevice));

            // The answer depends on both the node type and the flag; SQLAzure gives false with
            // true and true with false.
            Assert.True(values.AllowMultiInstance(AllowSalesNodeTypeCode.LinuxOnHitachiCloud, true));
            Assert.False(values.AllowMultiInstance(AllowSalesNodeTypeCode.SQLAzure, true));
            Assert.False(values.AllowMultiInstance(AllowSalesNodeTypeCode.WindowsOnAzureRole, false));
            Assert.True(values.AllowMultiInstance(AllowSalesNodeTypeCode.SQLAzure, false));

            Assert.True(values.IsAgent(AllowSalesNodeTypeCode.LinuxOnHitachiCloud));
            Assert.False(values.IsAgent(AllowSalesNodeTypeCode.SQLAzure));

            Assert.True(values.AllowAPIWatch(AllowSalesNodeTypeCode.WindowsOnAmazon, false));
            Assert.False(values.AllowAPIWatch(AllowSalesNodeTypeCode.LinuxOnAmazon, true));
            Assert.False(values.AllowAPIWatch(AllowSalesNodeTypeCode.Windows, false));

            // Response watching is three-valued: Allow, Must or NotAllow, depending on the node
            // type and the flag.
            Assert.Equal(ResponseWatchTypeCode.Allow, values.AllowResponseWatch(AllowSalesNodeTypeCode.Linux, true));
            Assert.Equal(ResponseWatchTypeCode.Must, values.AllowResponseWatch(AllowSalesNodeTypeCode.NetworkDevice, false));
            Assert.Equal(ResponseWatchTypeCode.NotAllow, values.AllowResponseWatch(AllowSalesNodeTypeCode.SQLAzure, false));

            // By default a statistics limit of 400 days is accepted and 30 is not; the endpoint
            // watch number 5 passes and 6 fails.
            Assert.True(values.Check_Node_Allows_StatisticsLimitDays(400));
            Assert.False(values.Check_Node_Allows_StatisticsLimitDays(30));
            Assert.True(values.Check_Node_Allows_EndpointWatchNumber(5));
            Assert.False(values.Check_Node_Allows_EndpointWatchNumber(6));
        }

        [Fact]
        public void NodeRules_WithStoredLists()
        {
            // Stored lists replace the defaults. With "7,30", the value 30 is accepted and the
            // default 400 no longer is, and the stored MultiInstance value flips the SQLAzure and
            // Windows results seen with defaults.
            INISystemValues values = TestStore.Load("Node_Allows_MultiInstance=300", "Node_Allows_StatisticsLimitDays=7,30", "Node_Allows_EndpointWatchNumber=2", "Node_Display_SQLAzure=DB");

            Assert.True(values.AllowMultiInstance(AllowSalesNodeTypeCode.SQLAzure, true));
            Assert.False(values.AllowMultiInstance(AllowSalesNodeTypeCode.Windows, true));
            Assert.True(values.Check_Node_Allows_StatisticsLimitDays(30));
            Assert.False(values.Check_Node_Allows_StatisticsLimitDays(400));
            Assert.True(values.Check_Node_Allows_EndpointWatchNumber(2));
            Assert.Equal("DB", values.EditNodeType(AllowSalesNodeTypeCode.SQLAzure));
        }

        [Fact]
        public void OwnerLists_SkipExceptedAndBackward()
        {
            INISystemValues values = TestStore.Load("SkipExceptedMessageOwnerCDs=owner-a", "SMTP_Backward_OwnerCDs=Owner-B");

            // Skip-owner codes are upper-cased on load and looked up as given, so stored owner-a
            // matches OWNER-A but not owner-a. Stored Owner-B in the backward list does match
            // owner-b.
            Assert.True(values.Check_SkipExceptedMessageOwner("OWNER-A"));
            Assert.False(values.Check_SkipExceptedMessageOwner("owner-a"));
            Assert.True(values.CheckBackwardOwnerCD("owner-b"));
            Assert.False(values.CheckBackwardOwnerCD("owner-a"));

            values = TestStore.Load("SkipExceptedMessageOwnerCDs=owner a");
            // A skip-owner code containing a space loads without error and is rejected only at the
            // first check, with a message naming the store and key.
            UserException ex = Assert.Throws<UserException>(() => values.Check_SkipExceptedMessageOwner("OWNER"));
            Assert.StartsWith("Invalid INIStore/SkipExceptedMessageOwnerCDs:", ex.Message);
        }

        [Fact]
        public void CheckPhoneNumber_ByStoredCountryCodes()
        {
            INISystemValues values = TestStore.Load("AllowedCountryCodes_Japan=81", "AllowedCountryCodes_Other=1", "AllowedCountryCodes_Other=81", "NotAllowedCountryCodes=1900");

            // 1 is allowed for Other, but the blocked prefix 1900 wins for that number. 81 sits in
            // both allowed lists and gives Other here. A 44 number matches no list and is an
            // Error.
            Assert.Equal(PhoneCheckResultCode_Price.Error, values.CheckPhoneNumber("+19005550100"));
            Assert.Equal(PhoneCheckResultCode_Price.Other, values.CheckPhoneNumber("+15005550006"));
            Assert.Equal(PhoneCheckResultCode_Price.Other, values.CheckPhoneNumber("+819012345678"));
            Assert.Equal(PhoneCheckResultCode_Price.Error, values.CheckPhoneNumber("+442079460000"));

            // The older key spelling is read when a main key has no entries.
            values = TestStore.Load("AllowdCountryCodes_Japan=81", "AllowedCountryCodes_Other=44");
            Assert.Equal(PhoneCheckResultCode_Price.Japan, values.CheckPhoneNumber("+819012345678"));
            Assert.Equal(PhoneCheckResultCode_Price.Other, values.CheckPhoneNumber("+442079460000"));

            // An empty record adds no prefix, so it blocks no number.
            values = TestStore.Load("AllowedCountryCodes_Japan=81", "NotAllowedCountryCodes=");
            Assert.Equal(PhoneCheckResultCode_Price.Japan, values.CheckPhoneNumber("+81312345678"));
        }

        [Fact]
        public void GetRejectTime_AddsTheBufferHours()
        {
            DateTime end = new DateTime(2026, 12, 14, 10, 0, 0, DateTimeKind.Utc);

            // With no RemoveOwner_RejectBufferHour stored the buffer is 24 hours; a stored 2 makes
            // it 2 hours after the end time.
            Assert.Equal(end.AddHours(24), TestStore.Load().GetRejectTime(new UTCDateTime(end)).DateTime);
            Assert.Equal(end.AddHours(2), TestStore.Load("RemoveOwner_RejectBufferHour=2").GetRejectTime(new UTCDateTime(end)).DateTime);
        }
    }
}
