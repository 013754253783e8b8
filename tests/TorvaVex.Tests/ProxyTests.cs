/*
 * Tests drive each Proxy.Routines call, which fetches from the service and writes into the local
 * store, then read the store back through Database.Routines to check what was saved. Every test
 * starts from SignedIn and disposes the App through using when it ends. Tests change
 * app.Service.Data to alter what later calls receive, and call StopService to make calls fail. The
 * Proxy calls answer with the number of records saved, or with a bool for success.
 */
using System;
using System.Linq;
using TorvaVex.Database;
using Xunit;
using DbRoutines = TorvaVex.Database.Routines;

namespace TorvaVex.Tests
{
    // The calls to the INControl service, against its stand-in, as the screens make them.
    public class ProxyTests
    {
        /// <summary>
        /// Asserts the sign-in result here, so a broken sign-in fails at this point rather than at
        /// some later call.
        /// </summary>
        private static App SignedIn()
        {
            var app = new App();
            Assert.True(Proxy.Routines.AuthenticateUser("anna", "1234"));
            return app;
        }

        [Fact]
        public void Templates_SaveTabsFieldsLookupsAndTypedLists()
        {
            using var app = SignedIn();

            // The answer is the number of templates saved; the reads below check that tabs,
            // fields, field lookups and typed lists were saved with them.
            Assert.Equal(2, Proxy.Routines.GetMobileSheetTemplates());

            var tab = DbRoutines.GetMobileSheetTemplateTabs(App.SiteInspection).Single();
            Assert.Equal("Defects", tab.Name);
            // The template-wide field list and the tab's own field list are read separately; the
            // tab holds only Defect and Severity.
            Assert.Equal(17, DbRoutines.GetMobileSheetCustomFields(App.SiteInspection).Count);
            Assert.Equal(new[] { "Defect", "Severity" }, DbRoutines.GetMobileSheetTabCustomFields(tab.MobileSheetTemplateTabID).Select(f => f.Name));
            var weather = DbRoutines.GetMobileSheetCustomFields(App.SiteInspection).Single(f => f.Name == "Weather");
            Assert.Equal(new[] { "Sunny", "Cloudy", "Rain" }, DbRoutines.GetMobileSheetCustomFieldLookups(weather.MobileSheetCustomFieldID).Values);
            var severity = DbRoutines.GetMobileSheetTabCustomFields(tab.MobileSheetTemplateTabID).Single(f => f.Name == "Severity");
            // Severity takes its values from a typed lookup list, so its list ID must be set;
            // Value throws if it is null.
            Assert.Equal("Integer", DbRoutines.GetSubscriberTypedLookupList(severity.SubscriberTypedLookupListID.Value).ValueType);
            Assert.Equal(new[] { "1", "2", "3" }, DbRoutines.GetSubscriberTypedLookupListItems(severity.SubscriberTypedLookupListID.Value).Values);
            Assert.True(DbRoutines.GetTemplate(App.ToolboxTalk).IsNoLink);
        }

        [Fact]
        public void Accounts_PerUserOrPublicDroid_AllOrSinceADate()
        {
            using var app = SignedIn();
            var since = new DateTime(2026, 11, 15);

            // The date limits the accounts to those since it, and the flag picks public droid
            // accounts instead of the user's own; the four calls cover each pairing.
            Assert.Equal(2, Proxy.Routines.GetAccounts(null, false));     // Mill Lane Depot, North Yard
            Assert.Equal(1, Proxy.Routines.GetAccounts(since, false));    // North Yard
            Assert.Equal(2, Proxy.Routines.GetAccounts(null, true));      // North Yard, Harbour Works
            Assert.Equal(1, Proxy.Routines.GetAccounts(since, true));     // North Yard
            // The store keeps the accounts from all four calls, three in all, in name order; an
            // empty filter returns every one.
            Assert.Equal(new[] { "Harbour Works", "Mill Lane Depot", "North Yard" }, DbRoutines.GetAccounts("").Select(a => a.Name));
            // Fetching accounts stamps the saved user with today's download date.
            Assert.Equal(DateTime.Today, DbRoutines.SavedUser.LastAccountDownload.Date);
        }

        [Fact]
        public void Requests_SaveSchedulesAndFetchAnAccountTheStoreLacks()
        {
            using var app = SignedIn();
            // Templates are fetched first so that the request's template name can be checked.
            Proxy.Routines.GetMobileSheetTemplates();

            Assert.Equal(2, Proxy.Routines.GetMobileRequests());

            // No accounts were fetched, so the account name shows that the request fetch also
            // fetched the account it names.
            var request = DbRoutines.GetMobileRequest(new Guid("90000000-0000-0000-0000-000000000001"));
            Assert.Equal("Harbour Works", request.AccountName);
            Assert.Equal("Site Inspection", request.MobileSheetTemplateName);
            Assert.Equal("First visit", DbRoutines.GetMobileRequestSchedules(request.ID).Single().ScheduleTitle);

            // The second fetch reads the changed service data.
            app.Service.Data.Requests[0].State = "Acknowledged";
            Assert.Equal(1, Proxy.Routines.GetMobileRequests());   // only the open ones come again
        }

        [Fact]
        public void AcknowledgeAndReject_AnUnknownRequestIsAnsweredFalseAndKept()
        {
            using var app = SignedIn();
            Proxy.Routines.GetMobileRequests();
            var request = DbRoutines.GetMobileRequest(new Guid("90000000-0000-0000-0000-000000000002"));
            // Removing the request from the service data leaves it only in the local store.
            app.Service.Data.Requests.RemoveAt(1);

            Assert.False(Proxy.Routines.MobileRequestAcknowledge(request));
            Assert.False(Proxy.Routines.MobileRequestReject(request));

            // A false answer leaves the local request unacknowledged and still stored.
            Assert.Null(DbRoutines.GetMobileRequest(request.ID).Acknowledged);
            Assert.Equal(2, DbRoutines.CountMobileRequests());
        }

        [Fact]
        public void Upload_ASheetNotReadyIsNotSent()
        {
            using var app = SignedIn();
            Proxy.Routines.GetMobileSheetTemplates();
            // Nothing is filled in on the new sheet, so it is not ready to upload.
            var sheet = DbRoutines.GetMobileSheet(DbRoutines.CreateMobileSheet(null, App.ToolboxTalk, null));

            Assert.False(Proxy.Routines.UploadMobileSheet(sheet));

            Assert.Empty(app.Service.Data.Sheets);
            Assert.Null(DbRoutines.GetMobileSheet(sheet.ID).UploadedDateTime);
        }

        [Fact]
        public void UpdateUser_TakesTheUsersSettingsFromTheServer()
        {
            using var app = SignedIn();
            // Changing the server's user record, then calling UpdateUser, shows that the saved
            // user's name and settings come from the server.
            var user = app.Service.Data.Users[0];
            user.Name = "Anna Fielding";
            user.UsePublicDroidAccounts = true;
            user.UpdateRequestInterval = 10;

            Assert.True(Proxy.Routines.UpdateUser());

            var saved = DbRoutines.SavedUser;
            Assert.Equal("Anna Fielding", saved.Name);
            Assert.True(saved.UsePublicDroidAccounts);
            Assert.Equal(10, saved.UpdateRequestInterval);
        }

        [Fact]
        public void ACallThatFails_IsWrittenToTheExceptionLog()
        {
            using var app = SignedIn();
            // Once the service is stopped, both calls throw, and each failure adds one exception
            // log row whose message names the address that was called.
            app.StopService();

            Assert.ThrowsAny<Exception>(() => Proxy.Routines.GetMobileSheetTemplates());
            Assert.ThrowsAny<Exception>(() => Proxy.Routines.AuthenticateUser("anna", "1234"));

            var logs = DbRoutines.GetExceptionLogs();
            Assert.Equal(2, logs.Count);
            Assert.All(logs, l => Assert.Contains("localhost", l.Message1));
        }
    }
}
