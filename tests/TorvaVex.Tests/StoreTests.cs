/*
 * Tests cover the rules of the local SQLite store behind Database.Routines: the value rows a new
 * sheet gets, when a value counts as completed, how sheet validity follows required values and tab
 * rows, row numbering, typed-list search, and lookup queries. They also cover the ID list
 * conversions and IsOnline in Helpers.Routines. Most tests start from WithTemplates, so the store
 * holds templates to build sheets from. Some tests open their own SQLiteConnection on
 * Globals.DBPath to delete rows directly or to call the queries that take a connection. IsOnline
 * is steered through the TORVAVEX_PING_ADDRESS environment variable, which its test clears again
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using TorvaVex.Helpers;
using Xunit;
using DbRoutines = TorvaVex.Database.Routines;

namespace TorvaVex.Tests
{
    // The local store's rules and the helpers the jobs rest on.
    public class StoreTests
    {
        /// <summary>
        /// Signs in without asserting the result, then downloads templates, so that sheets created
        /// from App.SiteInspection and App.ToolboxTalk have fields to take values from.
        /// </summary>
        private static App WithTemplates()
        {
            var app = new App();
            Proxy.Routines.AuthenticateUser("anna", "1234");
            Proxy.Routines.GetMobileSheetTemplates();
            return app;
        }

        [Fact]
        public void NewSheet_OneValuePerFieldOnePerCheckBoxLookupNoneForAHeading()
        {
            using var app = WithTemplates();

            // The null account makes the sheet's account name read "n/a".
            int id = DbRoutines.CreateMobileSheet(null, App.SiteInspection, null);

            var values = DbRoutines.GetMobileSheetAllCustomFieldValues(id);
            // The count follows one value per field, one per lookup for the check box field PPE
            // (three here), and none for a heading field.
            Assert.Equal(18, values.Count);
            Assert.DoesNotContain(values, v => v.ValueType == "Heading");
            Assert.Equal(new[] { "Helmet", "Boots", "Vest" }, values.Where(v => v.FieldName == "PPE").Select(v => v.ValueText));
            Assert.Equal("n/a", DbRoutines.GetMobileSheet(id).AccountName);

            // a check box field the sheet holds no values of yet gets them on first asking
            Guid ppe = values.First(v => v.FieldName == "PPE").IMobileSheetCustomFieldID;
            // Deleting PPE's rows straight from the table shows that
            // GetMobileSheetCustomFieldValues recreates one value per lookup, in lookup order,
            // when the sheet has none.
            using (var conn = new SQLiteConnection(Globals.DBPath))
                conn.Table<LMobileSheetCustomFieldValue>().Delete(v => v.IMobileSheetCustomFieldID == ppe);
            Assert.Equal(new[] { "Helmet", "Boots", "Vest" }, DbRoutines.GetMobileSheetCustomFieldValues(id, ppe).Select(v => v.ValueText));
        }

        [Fact]
        public void IsCompleted_PerValueType()
        {
            var date = new DateTime(2026, 12, 10);
            // Each case gives a value type, an action that completes the value, and an optional
            // action that fills it only in part and must still leave it incomplete.
            var cases = new List<(string type, Action<LMobileSheetCustomFieldValue> fill, Action<LMobileSheetCustomFieldValue> half)>
            {
                ("Text", v => v.ValueText = "x", v => v.ValueText = " "),
                ("TextArea", v => v.ValueText = "x", v => v.ValueText = ""),
                ("Int", v => v.ValueInt = 0, null),
                ("Decimal", v => v.ValueDecimal = 0, null),
                ("Date", v => v.ValueDate = date, null),
                ("DateTime", v => v.ValueDateTime = date, null),
                ("DateRange", v => { v.ValueDate = date; v.ValueDate2 = date; }, v => v.ValueDate = date),
                ("DateTimeRange", v => { v.ValueDateTime = date; v.ValueDateTime2 = date; }, v => v.ValueDateTime2 = date),
                ("DropDown", v => v.ValueInt = 1, null),
                ("Radio", v => v.ValueInt = 1, null),
                ("TypedList", v => v.ValueGUID = Guid.NewGuid(), v => v.ValueText = "x"),
                ("Location", v => { v.ValueGeographyLat = 1; v.ValueGeographyLon = 2; }, v => v.ValueGeographyLat = 1),
                ("Image", v => v.ValueImage = new byte[] { 1 }, v => v.ValueImage = new byte[0]),
                ("Signature", v => v.ValueImage = new byte[] { 1 }, v => v.ValueImage = new byte[0]),
            };
            // Each type is checked in three steps: incomplete when empty, still incomplete after
            // the half fill, and complete after the full fill. Whitespace-only text and an empty
            // image array do not count, but an Int or Decimal of 0 does, so it is having a value
            // that counts, not its size.
            foreach (var (type, fill, half) in cases)
            {
                var value = new LMobileSheetCustomFieldValue { ValueType = type };
                Assert.False(value.IsCompleted, type);
                half?.Invoke(value);
                Assert.False(value.IsCompleted, type + " half filled");
                fill(value);
                Assert.True(value.IsCompleted, type);
            }
            // Bool and CheckBox count as completed with nothing set, while Heading never does.
            Assert.True(new LMobileSheetCustomFieldValue { ValueType = "Bool" }.IsCompleted);
            Assert.True(new LMobileSheetCustomFieldValue { ValueType = "CheckBox" }.IsCompleted);
            Assert.False(new LMobileSheetCustomFieldValue { ValueType = "Heading" }.IsCompleted);
        }

        [Fact]
        public void Validate_OnlyRequiredValuesCount_AndDeletingARowRevalidatesTheSheet()
        {
            using var app = WithTemplates();
            int id = DbRoutines.CreateMobileSheet(null, App.ToolboxTalk, null);
            // The new sheet's required Topic is empty, so it fails validation until Topic is set
            // and saved with UpdateItem.
            Assert.False(DbRoutines.ValidateMobileSheet(id));

            var topic = App.Value(id, "Topic");
            topic.ValueText = "Ladders";
            DbRoutines.UpdateItem(topic);
            Assert.True(DbRoutines.ValidateMobileSheet(id));

            int sheet = DbRoutines.CreateMobileSheet(null, App.SiteInspection, null);
            // Sets the text, int and date columns on every required value, so that whichever of
            // them its type reads is filled.
            foreach (var required in DbRoutines.GetMobileSheetAllCustomFieldValues(sheet).Where(v => v.IsRequired))
            {
                required.ValueText = "x";
                required.ValueInt = 1;
                required.ValueDate = DateTime.Today;
                DbRoutines.UpdateItem(required);
            }
            Assert.True(DbRoutines.ValidateMobileSheet(sheet));
            var tab = DbRoutines.GetMobileSheetTemplateTabs(App.SiteInspection).Single();
            // Adding a tab row brings in empty values for that row, so the sheet's stored Valid
            // flag turns false and the row itself fails ValidateRow.
            var row = DbRoutines.GetMobileSheetTabRow(DbRoutines.CreateMobileSheetTabRow(DbRoutines.GetMobileSheet(sheet).MobileSheetID, tab.MobileSheetTemplateTabID));
            Assert.False(DbRoutines.GetMobileSheet(sheet).Valid);
            Assert.False(DbRoutines.ValidateRow(sheet, row.MobileSheetTabRowID));

            // Deleting the row removes its values and revalidates the sheet, which turns Valid
            // back to true.
            DbRoutines.DeleteTabRow(sheet, row.MobileSheetTabRowID);

            Assert.True(DbRoutines.GetMobileSheet(sheet).Valid);
            Assert.Empty(DbRoutines.GetMobileSheetTabRowCustomFieldValues(sheet, row.MobileSheetTabRowID));
        }

        [Fact]
        public void NextTabRowNumber_FollowsTheHighestRowOfThatTab()
        {
            using var app = WithTemplates();
            var sheet = DbRoutines.GetMobileSheet(DbRoutines.CreateMobileSheet(null, App.SiteInspection, null));
            Guid tab = DbRoutines.GetMobileSheetTemplateTabs(App.SiteInspection).Single().MobileSheetTemplateTabID;

            // A tab with no rows starts at 1.
            Assert.Equal(1, DbRoutines.GetNextTabRowNumber(sheet.MobileSheetID, tab));
            var first = DbRoutines.GetMobileSheetTabRow(DbRoutines.CreateMobileSheetTabRow(sheet.MobileSheetID, tab));
            DbRoutines.CreateMobileSheetTabRow(sheet.MobileSheetID, tab);
            DbRoutines.DeleteTabRow(sheet.ID, first.MobileSheetTabRowID);

            // After rows 1 and 2 are made and row 1 is deleted, the next number is 3, the highest
            // remaining number plus one rather than the row count; a tab with no rows, such as a
            // new GUID, gives 1.
            Assert.Equal(3, DbRoutines.GetNextTabRowNumber(sheet.MobileSheetID, tab));
            Assert.Equal(1, DbRoutines.GetNextTabRowNumber(sheet.MobileSheetID, Guid.NewGuid()));
        }

        [Fact]
        public void TypedListSearch_MatchesTextAndNumbers()
        {
            using var app = WithTemplates();
            var list = new Guid("e0000000-0000-0000-0000-000000000002");
            // Adds an item to the second list that holds only a decimal, 12.75, so the search must
            // match numbers as well as text.
            DbRoutines.SaveSubscriberTypedLookupListItem(Guid.NewGuid(), list, null, null, 12.75m);

            using (var conn = new SQLiteConnection(Globals.DBPath))
            {
                Assert.Equal(new[] { "Bolt Electrical" }, DbRoutines.Get_ISubscriberTypedLookupListItem_BySearch(conn, "Bolt").Select(i => i.ValueText));
                // The text "3" matches the item whose int is 3, and "2.7" matches inside 12.75; an
                // empty search returns all six items.
                Assert.Equal(new int?[] { 3 }, DbRoutines.Get_ISubscriberTypedLookupListItem_BySearch(conn, "3").Select(i => i.ValueInt));
                Assert.Equal(new decimal?[] { 12.75m }, DbRoutines.Get_ISubscriberTypedLookupListItem_BySearch(conn, "2.7").Select(i => i.ValueDecimal));
                Assert.Equal(6, DbRoutines.Get_ISubscriberTypedLookupListItem_BySearch(conn, "").Count);
            }
        }

        [Fact]
        public void StoreCallsNoScreenMakes()
        {
            using var app = WithTemplates();
            Proxy.Routines.GetAccounts(null, false);
            Proxy.Routines.GetMobileRequests();
            var access = DbRoutines.GetMobileSheetCustomFields(App.SiteInspection).Single(f => f.Name == "Access");

            using (var conn = new SQLiteConnection(Globals.DBPath))
            {
                // The Access field's lookups come back in ID order, 201 then 202.
                Assert.Equal(new[] { 201, 202 }, DbRoutines.Get_IMobileSheetCustomFieldLookup_ByMobileSheetCustomFieldID(conn, access.MobileSheetCustomFieldID).Select(l => l.MobileSheetCustomFieldLookupID));
                Assert.Equal("Restricted", DbRoutines.Get_IMobileSheetCustomFieldLookup_ByMobileSheetCustomFieldLookupID(conn, 202).Name);
                var lists = DbRoutines.Get_ISubscriberTypedLookupList(conn);
                Assert.Equal(2, lists.Count);
                var items = DbRoutines.Get_ISubscriberTypedLookupListItem_BySubscriberTypedLookupListID(conn, lists[0].SubscriberTypedLookupListID);
                Assert.Single(DbRoutines.Get_ISubscriberTypedLookupListItem_BySubscriberTypedLookupListItemID(conn, items[0].SubscriberTypedLookupListItemID));
            }

            int sheet = DbRoutines.CreateMobileSheet(App.NorthYard, App.SiteInspection, null);
            // Only the lookup ID 202 and its name are passed; the value type Radio is taken from
            // the field.
            int valueId = DbRoutines.CreateCustomFieldValue(access.MobileSheetCustomFieldID, sheet, null, null, null, null, null, null, null, null, null, null, 202, "Restricted", null);
            Assert.Equal("Radio", DbRoutines.GetMobileSheetCustomFieldValue(valueId).ValueType);
            Assert.Equal(sheet, DbRoutines.GetAccountMobileSheets(App.NorthYard).Single().ID);
            Assert.Equal(1, DbRoutines.CountMobileSheets(App.SiteInspection));
            Assert.Equal(1, DbRoutines.CountAccountMobileSheets(App.NorthYard, App.SiteInspection));
            // The store holds three accounts: the two GetAccounts saved, plus the one the requests
            // named.
            Assert.Equal(3, DbRoutines.CountAccounts());
            Assert.Equal(2, DbRoutines.CountMobileRequests());

            // DeleteMobileRequests removes every stored request.
            DbRoutines.DeleteMobileRequests();
            Assert.Equal(0, DbRoutines.CountMobileRequests());
        }

        [Fact]
        public void IdListConversions_RoundTripAndNullOnBadText()
        {
            // IDs are joined and split on commas; text that does not parse, null text and an empty
            // list all give null rather than a partial result.
            Assert.Equal(new List<int> { 1, 22, 3 }, Routines.GetIntListFromStringIntArray("1,22,3"));
            Assert.Equal("1,22,3", Routines.GetStringFromIntList(new List<int> { 1, 22, 3 }));
            Assert.Null(Routines.GetIntListFromStringIntArray("1,x"));
            Assert.Null(Routines.GetIntListFromStringIntArray(null));
            Assert.Null(Routines.GetStringFromIntList(new List<int>()));

            var ids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };
            // A GUID list survives a round trip through its string form; an unparsable string or a
            // null list gives null.
            Assert.Equal(ids, Routines.GetGuidListFromStringGuidArray(Routines.GetStringFromGuidList(ids)));
            Assert.Null(Routines.GetGuidListFromStringGuidArray("not-a-guid"));
            Assert.Null(Routines.GetStringFromGuidList(null));
        }

        [Fact]
        public void IsOnline_PingsTheAddressTheSettingNames()
        {
            try
            {
                // The loopback address answers a ping, while a name under .invalid cannot resolve,
                // so IsOnline goes false.
                Environment.SetEnvironmentVariable("TORVAVEX_PING_ADDRESS", "127.0.0.1");
                Assert.True(Routines.IsOnline());
                Environment.SetEnvironmentVariable("TORVAVEX_PING_ADDRESS", "no-such-host.invalid");
                Assert.False(Routines.IsOnline());

                // Counts this process's open file descriptors before and after ten pings; a rise
                // of more than five would mean the pipes of each ping stay open.
                int open = System.IO.Directory.GetFiles("/proc/self/fd").Length;
                for (int i = 0; i < 10; i++)
                    Routines.IsOnline();
                Assert.InRange(System.IO.Directory.GetFiles("/proc/self/fd").Length, 0, open + 5);   // each ping's pipes are closed
            }
            finally
            {
                // Clearing the variable in finally restores the default address for the tests that
                // follow, even when an assertion fails.
                Environment.SetEnvironmentVariable("TORVAVEX_PING_ADDRESS", null);
            }
        }
    }
}
