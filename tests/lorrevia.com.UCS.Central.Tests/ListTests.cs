/*
 * Checks the four list settings loaded from the store: owner attributes, shared DB groups, sales
 * node type groups and web gate routes. Each kind is tested for its built-in Default entry when
 * the store holds no records, for stored CSV records and the groups they link, and for the exact
 * UserException message that a bad record throws. TestStore.Load gives an INISystemValues for the
 * Key=Value lines passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lorrevia.com.Bridge.Common;
using Xunit;

namespace lorrevia.com.UCS.Central.Tests
{
    public class ListTests
    {
        [Fact]
        public void OwnerAttributes_BuiltInDefault()
        {
            INISystemValues values = TestStore.Load();

            // With no stored records the list holds the Default attribute alone, linked to the
            // Default group of each kind, and Get returns that same instance.
            INIOwnerAttribute attribute = Assert.Single(values.INIOwnerAttributes);
            Assert.Same(attribute, values.GetINIOwnerAttribute("Default"));
            Assert.Equal("Default", attribute.INISharedDBGroup.SharedDBGroupCD);
            Assert.Equal("Default", attribute.INISalesNodeTypeGroup.SalesNodeTypeGroupCD);
            Assert.False(attribute.AllowAPI);
            Assert.True(attribute.AllowStatistics);
            Assert.False(attribute.AllowPhoneEntry);
        }

        [Fact]
        public void OwnerAttributes_StoredLayoutsAndLinkedGroups()
        {
            // Light uses the seven-item layout, which names no sales node type group; Mid has 13
            // items with the ninth empty; Full gives all 24, the last being the LB4 size in MB.
            INISystemValues values = TestStore.Load(
                "OwnerAttributes=Light,Main,true,false,true,false,true",
                "OwnerAttributes=Mid,Main,Web,false,false,false,false,false,,true,false,false,false",
                "OwnerAttributes=Full,Main,Web,false,false,false,false,false,true,false,false,false,false,true,true,false,false,true,false,false,false,false,true,100",
                "SharedDBGroups=Main,100,200,DB01",
                "SalesNodeTypeGroups=Web,100;200");

            INIOwnerAttribute light = values.GetINIOwnerAttribute("Light");
            Assert.Equal("Default", light.SalesNodeTypeGroupCD);
            Assert.Equal(new[] { true, false, true, false, true }, new[] { light.AllowAPI, light.AllowExtensionData, light.AllowCustomWatch, light.AllowLocalLANWatch, light.AllowStatistics });
            // Without the LB4 item the size is 2048 MB; 2048 × 1048576 = 2147483648 bytes, one
            // more than int.MaxValue, so the byte count must be a long.
            Assert.Equal(2048, light.LB4_PrivateLIB_MaximumMB);
            Assert.Equal(2147483648L, light.LB4_PrivateLIB_MaximumBytes);

            // An empty optional flag takes its default.
            INIOwnerAttribute mid = values.GetINIOwnerAttribute("Mid");
            Assert.False(mid.AllowPhoneEntry);
            Assert.True(mid.AllowSMS);

            INIOwnerAttribute full = values.GetINIOwnerAttribute("Full");
            Assert.Equal("Web", full.SalesNodeTypeGroupCD);
            Assert.Equal(new[] { true, false, true, true, false, true, false, true },
                new[] { full.AllowPhoneEntry, full.AllowCallPhone_Manual, full.AllowTCPPortWatch, full.UseControlAgentWatch, full.UseControlCallPhoneNode, full.AllowCallPhone_Automatic_PhoneEntry, full.AllowWebHookRelation, full.AllowLB4 });
            Assert.Equal(100, full.LB4_PrivateLIB_MaximumMB);
            // 100 MB is 100 × 1048576 = 104857600 bytes.
            Assert.Equal(104857600L, full.LB4_PrivateLIB_MaximumBytes);
            // Full links to the stored Main group and to the Web group, whose 100;200 reads as
            // Windows and Linux.
            Assert.Equal(new[] { "DB01" }, full.INISharedDBGroup.SharedDBCDs);
            Assert.Equal(new[] { AllowSalesNodeTypeCode.Windows, AllowSalesNodeTypeCode.Linux }, full.INISalesNodeTypeGroup.AllowSalesNodeTypes);

            // Both an absent code and one breaking the code rule check false; only Get throws,
            // naming the code.
            Assert.False(values.CheckOwnerAttributeCD("None"));
            Assert.False(values.CheckOwnerAttributeCD("Bad Code"));
            Assert.Equal("OwnerAttribute Not Found:None", Assert.Throws<UserException>(() => values.GetINIOwnerAttribute("None")).Message);
        }

        /// <summary>
        /// Each record breaks one rule. Six items are too few for the seven-item layout; a code
        /// error adds the text and its CheckResultCode, so an empty code leaves two spaces; the
        /// 33-character group code is TooLong against the limit of 32; 2G is no number of MB.
        /// </summary>
        [Theory]
        [InlineData("A,Main,true,true,true,true", "OwnerAttribute CSV Invalid : ItemCount")]
        [InlineData("A,Main,,true,true,true,true", "OwnerAttribute CSV Empty : AllowAPI")]
        [InlineData("A,Main,yes,true,true,true,true", "OwnerAttribute CSV Invalid : AllowAPI Error yes")]
        [InlineData("A B,Main,true,true,true,true,true", "OwnerAttribute CSV Invalid : OwnerAttributeCD Error A B InvalidChar")]
        [InlineData(",Main,true,true,true,true,true", "OwnerAttribute CSV Invalid : OwnerAttributeCD Error  Empty")]
        [InlineData("A,Main,G1234567890123456789012345678901X,true,true,true,true,true", "OwnerAttribute CSV Invalid : SalesNodeTypeGroupCD Error G1234567890123456789012345678901X TooLong")]
        [InlineData("A,Main.1,true,true,true,true,true", "OwnerAttribute CSV Invalid : SharedDBGroupCD Error Main.1 InvalidChar")]
        [InlineData("A,Main,G,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,2G", "OwnerAttribute CSV Invalid : LB4_PrivateLIB_MaximumMB Error 2G")]
        public void OwnerAttribute_BadRecord_ThrowsItsMessage(string inRecord, string inMessage)
        {
            Assert.Equal(inMessage, Assert.Throws<UserException>(() => new INIOwnerAttribute(inRecord)).Message);
        }

        [Fact]
        public void Compare_SortsByCodeIgnoringCase()
        {
            List<INIOwnerAttribute> attributes = new[] { "b", "A", "c" }.Select(c => new INIOwnerAttribute(c + ",Main,true,true,true,true,true")).ToList();
            attributes.Sort(INIOwnerAttribute.Compare);
            Assert.Equal(new[] { "A", "b", "c" }, attributes.Select(a => a.OwnerAttributeCD));

            // A group record needs four items; the trailing comma gives an empty fourth, so no
            // shared DB codes.
            List<INISharedDBGroup> groups = new[] { "b", "A", "c" }.Select(c => new INISharedDBGroup(c + ",1,1,")).ToList();
            groups.Sort(INISharedDBGroup.Compare);
            Assert.Equal(new[] { "A", "b", "c" }, groups.Select(g => g.SharedDBGroupCD));
        }

        [Fact]
        public void SharedDBGroups_DefaultAndStored()
        {
            INISharedDBGroup builtIn = TestStore.Load().GetINISharedDBGroup("Default");
            Assert.Equal(500, builtIn.MaximumOwnerCount);
            // The limit is kept in bytes: 500 MB is 524288000.
            Assert.Equal(500L * 1024 * 1024, builtIn.LimitFreeSpaceBytes);
            Assert.Empty(builtIn.SharedDBCDs);

            // Empty entries between ';' are dropped, so DB01;;DB02 gives two codes; a quoted item
            // loses its quotes before the ';' split.
            INISystemValues values = TestStore.Load("SharedDBGroups=Main,100,200,DB01;;DB02", "SharedDBGroups=Sub,1,2,\"DB03;DB04\"");
            INISharedDBGroup main = values.GetINISharedDBGroup("Main");
            Assert.Equal(100, main.MaximumOwnerCount);
            Assert.Equal(200L * 1024 * 1024, main.LimitFreeSpaceBytes);
            Assert.Equal(new[] { "DB01", "DB02" }, main.SharedDBCDs);
            Assert.Equal(new[] { "DB03", "DB04" }, values.GetINISharedDBGroup("Sub").SharedDBCDs);
            // The code Default checks false here, though a store with no group records gives a
            // Default group.
            Assert.False(values.CheckSharedDBGroupCD("Default"));
            Assert.Throws<UserException>(() => values.GetINISharedDBGroup("None"));
        }

        /// <summary>
        /// Three items are too few; x and an empty item are not numbers, the empty one leaving only
        /// a trailing space in the message; DB 2 holds a space, which the code rule refuses.
        /// </summary>
        [Theory]
        [InlineData("Main,1,2", "SharedDBGroup CSV Invalid : ItemCount")]
        [InlineData("Main,x,2,", "SharedDBGroup CSV Invalid : MaximumOwnerCount Error x")]
        [InlineData("Main,1,,", "SharedDBGroup CSV Invalid : LimitFreeSpaceMB Error ")]
        [InlineData("Main,1,2,DB01;DB 2", "SharedDBGroup CSV Invalid : SharedDBCD Error DB 2 InvalidChar")]
        public void SharedDBGroup_BadRecord_ThrowsItsMessage(string inRecord, string inMessage)
        {
            Assert.Equal(inMessage, Assert.Throws<UserException>(() => new INISharedDBGroup(inRecord)).Message);
        }

        [Fact]
        public void SalesNodeTypeGroups_DefaultAndStored()
        {
            INISalesNodeTypeGroup builtIn = TestStore.Load().GetINISalesNodeTypeGroup("Default");
            // The built-in group allows nine node types, in ascending number order.
            Assert.Equal(new[] { 100, 110, 120, 130, 200, 220, 230, 300, 400 }, builtIn.AllowSalesNodeTypes.Select(t => (int)t));

            // As with shared DBs, the empty entry between ';' is dropped.
            INISystemValues values = TestStore.Load("SalesNodeTypeGroups=Web,100;;200");
            Assert.Equal(new[] { AllowSalesNodeTypeCode.Windows, AllowSalesNodeTypeCode.Linux }, values.GetINISalesNodeTypeGroup("Web").AllowSalesNodeTypes);
            Assert.False(values.CheckSalesNodeTypeGroupCD("Default"));
            Assert.Throws<UserException>(() => values.GetINISalesNodeTypeGroup("None"));
        }

        /// <summary>
        /// One item is too few; 999 is not a defined node type number; '/' is outside letters,
        /// digits, '-' and '_'.
        /// </summary>
        [Theory]
        [InlineData("Web", "SalesNodeTypeGroup CSV Invalid : ItemCount")]
        [InlineData("Web,100;999", "SalesNodeTypeGroup CSV Invalid : AllowSalesNodeType Error 999")]
        [InlineData("W/b,100", "SalesNodeTypeGroup CSV Invalid : SalesNodeTypeGroupCD Error W/b InvalidChar")]
        public void SalesNodeTypeGroup_BadRecord_ThrowsItsMessage(string inRecord, string inMessage)
        {
            Assert.Equal(inMessage, Assert.Throws<UserException>(() => new INISalesNodeTypeGroup(inRecord)).Message);
        }

        [Fact]
        public void WebGateRoutes_DefaultAndStored()
        {
            INIWebGateRoute builtIn = TestStore.Load().GetINIWebGateRoute(Code_WebGateRouteCD.Default_WebGateRouteCD);
            // The built-in route sends agent and browser to the same host on port 443.
            Assert.Equal(("portal.service.example", 443, "portal.service.example", 443), (builtIn.Agent_FQDN, builtIn.Agent_Port, builtIn.Browser_FQDN, builtIn.Browser_Port));

            // Three items give the agent's host and port, which the browser then shares; five
            // items set the browser's own.
            INISystemValues values = TestStore.Load("WebGateRoutes=R3,gate.localhost,8443", "WebGateRoutes=R5,agent.localhost,8443,web.localhost,443");
            INIWebGateRoute r3 = values.GetINIWebGateRoute("R3");
            Assert.Equal(("gate.localhost", 8443, "gate.localhost", 8443), (r3.Agent_FQDN, r3.Agent_Port, r3.Browser_FQDN, r3.Browser_Port));
            INIWebGateRoute r5 = values.GetINIWebGateRoute("R5");
            Assert.Equal(("agent.localhost", 8443, "web.localhost", 443), (r5.Agent_FQDN, r5.Agent_Port, r5.Browser_FQDN, r5.Browser_Port));
            Assert.False(values.CheckWebGateRouteCD("Default"));
            Assert.Throws<UserException>(() => values.GetINIWebGateRoute("None"));
        }

        [Fact]
        public void WebGateRoute_QuotedItemsAndBadRecords()
        {
            // A comma inside quotes stays, and "" inside quotes is one quote.
            INIWebGateRoute quoted = new INIWebGateRoute("Q,\"gate,\"\"a\"\"\",80");
            // The record splits into Q, gate,"a" and 80: the quoted comma is kept and each ""
            // becomes one quote.
            Assert.Equal("gate,\"a\"", quoted.Agent_FQDN);

            // Four items fit neither layout; this message names the whole record, unlike the other
            // lists.
            Assert.Equal("WebGateRoute Error:R4,a,1,b", Assert.Throws<UserException>(() => new INIWebGateRoute("R4,a,1,b")).Message);
            // A code error puts its CheckResultCode in parentheses before the record.
            Assert.Equal("WebGateRouteCD Error(InvalidChar):R 1,a,1", Assert.Throws<UserException>(() => new INIWebGateRoute("R 1,a,1")).Message);
            // A port that is not a number surfaces as FormatException, not UserException.
            Assert.Throws<FormatException>(() => new INIWebGateRoute("R1,a,port"));
        }
    }
}
