/*
 * End-to-end tests: each builds an App (empty store, service with the example data), drives the
 * device with text commands the way a person taps and types, and checks both the screen text and
 * what was stored. Screen lines read as kind#id "text", with toasts, dialogs and menus on lines of
 * their own, so assertions search for those strings. Some tests set up state directly through
 * Proxy.Routines and DbRoutines before starting the app, and failure paths use App.Fail and
 * App.Recover to make one service operation return a server error.
 */
using System;
using System.IO;
using System.Linq;
using SQLite;
using TorvaVex.Database;
using TorvaVex.Database.ITables;
using Xunit;
using Color = Android.Graphics.Color;
using DbRoutines = TorvaVex.Database.Routines;

namespace TorvaVex.Tests
{
    // The jobs of the app, each run on the device from the launcher as a person runs it.
    public class JobTests
    {
        [Fact]
        public void Start_ShowsTheLauncherAndFreesASheetLeftUploading()
        {
            using var app = new App();
            // Signing in and fetching templates through the proxy, without the UI, gives the store
            // a user and templates before the launcher first shows.
            Proxy.Routines.AuthenticateUser("anna", "1234");
            Proxy.Routines.GetMobileSheetTemplates();
            // A Toolbox Talk sheet with no account and no request, marked as if the app had
            // stopped part-way through an upload; starting the app must clear the flag.
            var sheet = DbRoutines.GetMobileSheet(DbRoutines.CreateMobileSheet(null, App.ToolboxTalk, null));
            sheet.Uploading = true;
            DbRoutines.UpdateItem(sheet);

            string screen = app.Start();

            Assert.StartsWith("== TorvaVex ==", screen);
            Assert.Contains("Toolbox Talk", screen);
            Assert.False(DbRoutines.GetMobileSheet(sheet.ID).Uploading);
        }

        [Fact]
        public void SignIn_SavesTheUserAndRefusesAWrongOrBlankPin()
        {
            using var app = new App();
            Assert.Contains("edit#editTextPin", app.Start());

            Assert.Contains("toast: Username or PIN not accepted", app.SignIn("anna", "9999"));
            // Nothing follows the field id, so the PIN is typed blank; it must be refused like the
            // wrong one.
            Assert.Contains("toast: Username or PIN not accepted", app.Do("type #editTextPin ", "tap Sign In"));
            Assert.Null(DbRoutines.SavedUser);

            string screen = app.SignIn();
            Assert.Contains("Northwind Facilities", screen);
            Assert.Contains("Anna Field", screen);
            Assert.DoesNotContain("edit#editTextPin", screen);
            var user = DbRoutines.SavedUser;
            // Anna's user id in the example data; the uploaded sheet later carries the same id.
            Assert.Equal(7, user.UserID);
            Assert.NotEmpty(user.SubscriberLogo);
            Assert.True(user.UseRequestToFetchAccount);

            // a user signing in again updates that user's row, not the first one stored
            Proxy.Routines.AuthenticateUser("ben", "4321");
            Proxy.Routines.AuthenticateUser("ben", "4321");
            // A separate connection reads the raw IUser table straight from the database file,
            // bypassing Routines.
            using (var conn = new SQLiteConnection(Globals.DBPath))
                Assert.Equal(new[] { "Anna Field", "Ben Droid" }, conn.Table<IUser>().ToList().Select(u => u.Name));
        }

        [Fact]
        public void Sync_FillsTheStoreWithTemplatesRequestsAndAccounts()
        {
            using var app = App.Synced();

            Assert.Contains("Accounts (3)", app.Screen);   // anna's two, and the one a request names
            Assert.Contains("Requests (2)", app.Screen);
            Assert.Contains("toast: Sync Complete", app.Screen);
            // Both templates in name order; Harbour Works is stored though anna is not linked to
            // it, because a request names it.
            Assert.Equal(new[] { "Site Inspection", "Toolbox Talk" }, DbRoutines.GetTemplates().Select(t => t.Name));
            Assert.NotNull(DbRoutines.GetAccount(App.HarbourWorks));
            Assert.NotEqual(DateTime.MinValue, DbRoutines.SavedUser.LastUserDownload);

            DateTime accountsFrom = DbRoutines.SavedUser.LastAccountDownload;
            // Only GetNewAccountsByUser fails, so the rest of the sync still calls the service as
            // before.
            app.Fail("GetNewAccountsByUser");
            Assert.Contains("toast: Sync failed: ", app.Do("tap Sync"));
            Assert.Equal(accountsFrom, DbRoutines.SavedUser.LastAccountDownload);   // the next sync asks from the same date
        }

        [Fact]
        public void DownloadAccounts_TakesTheAccountsOfTheUsersKind()
        {
            using var app = new App();
            app.Start();
            app.SignIn("ben", "4321");

            // The first attempt fails on the public droid call and must report it; after Recover
            // the same two taps succeed.
            app.Fail("GetPublicDroidAccounts");
            Assert.Contains("toast: Accounts Download Failed: ", app.Do("tap Download Accounts", "tap Download Accounts Now"));
            app.Recover();
            string screen = app.Do("tap Download Accounts", "tap Download Accounts Now");

            Assert.Contains("toast: Accounts Download Complete", screen);
            Assert.Contains("Accounts (2)", screen);   // ben takes the public droid accounts
            // Ben's kind of user gets the public droid accounts, listed by name.
            Assert.Equal(new[] { "Harbour Works", "North Yard" }, DbRoutines.GetAccounts(null).Select(a => a.Name));
        }

        [Fact]
        public void FindAccount_ShowsTheMatchesThenTheTemplatesWithSheetCounts()
        {
            using var app = App.Synced();

            // The lowercase "yard" finds "North Yard", and Mill Lane Depot, which does not contain
            // it, is left out.
            string found = app.Do("tap Accounts", "type #editText_accounts_search yard", "tap Search");
            Assert.Contains("North Yard", found);
            Assert.DoesNotContain("Mill Lane Depot", found);

            string account = app.Do("tap North Yard");
            Assert.StartsWith("== Account ==", account);
            Assert.Contains("NY02", account);
            // Each template tile pairs a title and a subtitle on consecutive lines; the subtitle
            // counts this account's sheets for that template.
            Assert.Contains("text#textViewTitle \"Site Inspection\"\n  text#textViewSubtitle \"0 Items\"", account);
        }

        [Fact]
        public void AccountTemplate_NewMakesASheetAndListsIt()
        {
            using var app = App.Synced();

            var sheet = app.NewSiteInspection();
            Assert.Contains("menu: Delete | Upload", app.Screen);
            // A new sheet shows Incomplete until its required fields are filled.
            Assert.Contains("Incomplete", app.Screen);
            Assert.Equal("North Yard", sheet.AccountName);
            Assert.Null(sheet.MobileRequestID);

            string list = app.Do("back");
            Assert.StartsWith("== Account Sheets ==", list);
            // The first sheet made gets the number 00001.
            Assert.Contains("00001 (Incomplete)", list);
            // Going back once more, the account's Site Inspection tile now counts one sheet.
            Assert.Contains("text#textViewTitle \"Site Inspection\"\n  text#textViewSubtitle \"1 Items\"", app.Do("back"));
        }

        [Fact]
        public void TemplateSheets_NewOnlyWhereTheTemplateIsNoLink()
        {
            using var app = App.Synced();
            app.NewSiteInspection();

            // Site Inspection's list shows the sheet made through the account but offers no New
            // button.
            string linked = app.Do("back", "back", "back", "tap Site Inspection");
            Assert.Contains("00001 (Incomplete)", linked);
            Assert.DoesNotContain("button#button_Sheets_New", linked);

            string noLink = app.Do("back", "tap Toolbox Talk");
            Assert.Contains("button#button_Sheets_New", noLink);
            Assert.Contains("Topic", app.Do("tap New"));
            Assert.Contains("n/a", app.Screen);
            // The new Toolbox Talk sheet is numbered 00002, after the Site Inspection one, even
            // though it is for another template.
            Assert.Contains("00002 (Incomplete)", app.Do("back"));
        }

        [Fact]
        public void FieldScreens_SaveEachTypeAndTheTileShowsIt()
        {
            using var app = App.Synced();
            int id = app.NewSiteInspection().ID;
            string picture = Path.Combine(App.Root, "tests/TorvaVex.Tests/data/photo.png");

            // A non-number is refused with a toast and the field screen stays open, so the next
            // line types 12 into the same field.
            Assert.Contains("toast: Valid number required...", app.Do("tap Workers on site", "type #fieldEditText many", "menu Save"));
            app.Do("type #fieldEditText 12", "menu Save");
            app.Do("tap Inspector", "type #fieldEditText Anna", "menu Save");
            app.Do("tap Notes", "type #fieldEditText All clear", "menu Save");
            app.Do("tap Temperature", "type #fieldEditText 1,5", "menu Save");   // a comma as the decimal mark
            Assert.Equal(new decimal?(1.5m), App.Value(id, "Temperature").ValueDecimal);
            // Saving again replaces 1.5 with 21.5, which the tile shows as "21.50".
            app.Do("tap Temperature", "type #fieldEditText 21.5", "menu Save");
            app.Do("tap Inspection date", "tap Select Date", "date 2026-12-10", "menu Save");
            // The time cannot be picked before the date; the next line picks the date first and
            // then the time.
            Assert.Contains("toast: Please select date first...", app.Do("tap Arrived", "tap Select Time"));
            app.Do("tap Select Date", "date 2026-12-10", "tap Select Time", "time 08:45", "menu Save");
            // A from date after the to date is refused; the next lines pick them in the right
            // order and save.
            app.Do("tap Works period", "tap Select From Date", "date 2026-12-20", "tap Select To Date", "date 2026-12-01", "menu Save");
            Assert.Contains("toast: From date cannot be after to date...", app.Screen);
            app.Do("tap Select From Date", "date 2026-12-01", "tap Select To Date", "date 2026-12-20", "menu Save");
            app.Do("tap Shutdown window", "tap Select From Date", "date 2026-12-12", "tap Select From Time", "time 22:00",
                   "tap Select To Date", "date 2026-12-13", "tap Select To Time", "time 04:30", "menu Save");
            app.Do("tap Permit displayed", "tick #fieldCheckBox", "menu Save");
            app.Do("tap Weather", "choose #spinnerFieldDropDown Rain", "menu Save");
            // An option group saved with nothing chosen is refused; the next line chooses
            // Restricted and saves.
            Assert.Contains("toast: Nothing selected", app.Do("tap Access", "menu Save"));
            app.Do("tap Restricted", "menu Save");
            app.Do("tap Contractor", "choose #spinnerFieldTypedList Bolt Electrical", "menu Save");
            // Only Boots is ticked, so PPE stores one bool per box: false, true, false.
            app.Do("tap PPE", "tick Boots", "menu Save");
            Assert.Contains("toast: Location not available", app.Do("tap Position", "tap Get Location"));   // no GPS fix yet
            // Without a location the field cannot be saved.
            Assert.Contains("toast: Valid date required...", app.Do("menu Save"));
            // Once the device has a fix, Get Location reads it and the save goes through; the
            // stored latitude is checked below.
            app.Do("gps -33.86 151.21", "tap Get Location", "menu Save");
            Assert.Contains("toast: Photo is required...", app.Do("tap Photo", "menu Done"));
            // The device's camera is given the test picture, and the field shows it as a 64x48
            // image.
            Assert.Contains("image#imageViewSignaturePhoto 64x48", app.Do("camera " + picture, "tap Camera"));
            app.Do("menu Done");
            Assert.Contains("toast: Signature required...", app.Do("tap Signed", "menu Done"));
            // Draws one stroke through three points on the signature canvas before confirming.
            string sheet = app.Do("draw #signatureCanvasView 10,10 100,60 200,20", "menu Done");
            Assert.StartsWith("== Site Inspection ==", app.Do("tap Signed", "menu Done"));   // the stored signature is confirmed as it is

            // Tiles show dates as dd MMM yyyy and times as HH:mm, join ranges with " to ", and
            // show a ticked box as Yes.
            foreach (string shown in new[] { "Anna", "All clear", "12", "21.50", "10 Dec 2026", "10 Dec 2026 08:45", "01 Dec 2026 to 20 Dec 2026",
                                             "12 Dec 2026 22:00 to 13 Dec 2026 04:30", "Yes", "Rain", "Restricted", "Bolt Electrical" })
                Assert.Contains("text#textViewFieldValue \"" + shown + "\"", sheet);
            // Once filled, a field's tile turns green, and its name carries its number, as in "1.
            // Inspector".
            Assert.Contains("tile#fieldTileLayout bg=" + Statics.ColorGreen + "\n  text#textViewFieldName \"1. Inspector\"", sheet);
            Assert.Contains("Ready", sheet);
            Assert.Equal(new decimal?(21.5m), App.Value(id, "Temperature").ValueDecimal);
            Assert.Equal(new DateTime(2026, 12, 13, 4, 30, 0), App.Value(id, "Shutdown window").ValueDateTime2);
            // The dropdown stores Rain's value, 103, not its position in the list.
            Assert.Equal(103, App.Value(id, "Weather").ValueInt);
            Assert.Equal(new Guid("f0000000-0000-0000-0000-000000000002"), App.Value(id, "Contractor").ValueGUID);
            Assert.Equal(new[] { false, true, false }, DbRoutines.GetMobileSheetAllCustomFieldValues(id).Where(v => v.FieldName == "PPE").Select(v => v.ValueBool.Value));
            Assert.Equal(-33.86, App.Value(id, "Position").ValueGeographyLat);
            // The picture given to the camera is a PNG file, yet the stored photo begins like a
            // JPEG.
            Assert.Equal(0xFF, App.Value(id, "Photo").ValueImage[0]);     // a JPEG
            Assert.Equal(0x89, App.Value(id, "Signed").ValueImage[0]);    // a PNG
            Assert.True(DbRoutines.GetMobileSheet(id).Valid);

            // a stored choice the typed list no longer holds is kept when saved
            using (var conn = new SQLiteConnection(Globals.DBPath))
                conn.DeleteAll<ISubscriberTypedLookupListItem>();
            Assert.Contains("text#textViewFieldValue \"Bolt Electrical\"", app.Do("tap Contractor", "menu Save"));
        }

        [Fact]
        public void Tabs_NewRowFieldsColourAndDeleteRow()
        {
            using var app = App.Synced();
            int id = app.NewSiteInspection().ID;

            string row = app.Do("tap Defects", "tap New Row");
            // A new row is numbered 001 and its screen offers Delete Row.
            Assert.Contains("Defects - R# 001", row);
            Assert.Contains("menu: Delete Row", row);
            app.Do("tap Severity", "choose #spinnerFieldTypedList 3", "menu Save");
            // With Severity 3 and the Defect still empty, the row's tile is LightCoral.
            Assert.Contains("bg=" + Color.LightCoral, app.Do("back"));
            Assert.Contains("text#textViewFieldValue \"3\"", app.Do("tap 001"));
            app.Do("tap Defect", "type #fieldEditText Cracked slab", "menu Save");
            // Once the Defect is filled too, the same row's tile is LightGreen.
            Assert.Contains("bg=" + Color.LightGreen, app.Do("back"));

            string rows = app.Do("tap New Row", "back");
            Assert.Contains("R#: 002", rows);
            // The second row's required Defect is empty, so the sheet is no longer valid.
            Assert.False(DbRoutines.GetMobileSheet(id).Valid);   // the new row's Defect is required
            string left = app.Do("tap 002", "menu Delete Row", "press Delete");
            Assert.DoesNotContain("R#: 002", left);
            Assert.Single(DbRoutines.GetMobileSheetTabRows(id));
            // Only the row left keeps values with a row id, two of them, so deleting row 002 also
            // took its values.
            Assert.Equal(2, DbRoutines.GetMobileSheetAllCustomFieldValues(id).Count(v => v.MobileSheetTabRowID != Guid.Empty));
        }

        [Fact]
        public void DeleteSheet_TakesItsValuesAndRows()
        {
            using var app = App.Synced();
            int id = app.NewSiteInspection().ID;
            // One row is made so the delete can be checked on rows as well as values.
            app.Do("tap Defects", "tap New Row", "back", "back");

            // Cancelling keeps the sheet; confirming next deletes it.
            Assert.Contains("Cancelled!", app.Do("menu Delete", "press Cancel"));
            string list = app.Do("menu Delete", "press Delete");

            Assert.Contains("toast: Deleted!", list);
            Assert.DoesNotContain("00001", list);
            Assert.Null(DbRoutines.GetMobileSheet(id));
            Assert.Empty(DbRoutines.GetMobileSheetAllCustomFieldValues(id));
            Assert.Empty(DbRoutines.GetMobileSheetTabRows(id));
        }

        [Fact]
        public void Upload_RefusedWhileIncompleteThenSendsSheetRowsAndValues()
        {
            using var app = App.Synced();
            var sheet = app.NewSiteInspection();

            // An incomplete sheet cannot be uploaded; the dialog lists what is missing and OK
            // closes it.
            Assert.Contains("dialog: Incomplete:", app.Do("menu Upload"));
            app.Do("press OK");
            // Fills every required field, including a Defect in a new row, then goes back to the
            // sheet.
            app.Do("tap Inspector", "type #fieldEditText Anna", "menu Save", "tap Workers on site", "type #fieldEditText 3", "menu Save",
                   "tap Inspection date", "tap Select Date", "date 2026-12-10", "menu Save",
                   "tap Defects", "tap New Row", "tap Defect", "type #fieldEditText Loose rail", "menu Save", "back", "back");

            app.Fail("UploadMobileSheetTabRow");
            // A failed row upload must leave the sheet Ready, with no upload time and its
            // Uploading flag cleared.
            Assert.Contains("toast: Upload Failed", app.Do("menu Upload", "press Upload"));
            Assert.Contains("00001 (Ready)", app.Screen);
            var kept = DbRoutines.GetMobileSheet(sheet.ID);
            Assert.Null(kept.UploadedDateTime);
            Assert.False(kept.Uploading);
            app.Recover();

            kept.Uploading = true;   // as while an upload runs: confirming again starts none
            DbRoutines.UpdateItem(kept);
            Assert.Contains("progress#progressBarUpload", app.Do("tap 00001", "menu Upload", "press Upload"));
            kept.Uploading = false;
            DbRoutines.UpdateItem(kept);

            string list = app.Do("back", "tap 00001", "menu Upload", "press Upload");

            // After the upload the sheet's number becomes MS00001.
            Assert.Contains("MS00001 (Uploaded)", list);
            Assert.Equal("MS00001", DbRoutines.GetMobileSheet(sheet.ID).SerialNumber);
            // The service holds exactly one sheet after one failed and one successful attempt.
            var sent = app.Service.Data.Sheets.Single();
            Assert.Equal(sheet.MobileSheetID, sent.MobileSheetID);
            Assert.Equal(App.NorthYard, sent.AccountID);
            Assert.Equal(7, sent.UserID);
            Assert.Single(sent.Rows);
            Assert.Equal(20, sent.Values.Count);   // every field but the heading, PPE once per box
            // The row's Defect value is sent under the id of the row that was sent.
            Assert.Contains(sent.Values, v => v.ValueText == "Loose rail" && v.MobileSheetTabRowID == sent.Rows[0].MobileSheetTabRowID);
        }

        [Fact]
        public void Requests_ListOneRequestItsScheduleAndMaps()
        {
            using var app = App.Synced();

            string list = app.Do("tap Requests");
            // Requests are listed as template and priority.
            Assert.Contains("Site Inspection - High", list);
            Assert.Contains("Toolbox Talk - Low", list);

            string request = app.Do("tap Harbour Works");
            Assert.Contains("Check the crane base", request);
            // A High priority is shown in red.
            Assert.Contains("Priority: High\" fg=" + Statics.ColorRed, request);
            Assert.Contains("Lat: -33.8568 Lon: 151.2153", request);
            // Each schedule is listed as its name followed by its type in brackets.
            Assert.Contains("First visit (Visit)", request);

            string schedule = app.Do("tap First visit");
            Assert.StartsWith("== Schedule ==", schedule);
            // A schedule's time shows as one date with a from and a to time.
            Assert.Contains("11 Dec 2026 09:00 - 11:00", schedule);
            Assert.Contains("Meet the foreman", schedule);

            // Open in Maps starts a geo: view intent aimed at the Google Maps package; Navigate
            // sends a google.navigation: one.
            Assert.Contains("started outside the app: action=android.intent.action.VIEW data=geo:-33.8568,151.2153 package=com.google.android.apps.maps", app.Do("back", "tap Open in Maps"));
            Assert.Contains("data=google.navigation:q=-33.8568,151.2153", app.Do("tap Navigate"));
            Assert.DoesNotContain("Open in Maps", app.Do("back", "tap Requests", "tap Mill Lane Depot"));   // no address
        }

        [Fact]
        public void Acknowledge_TellsTheServerAndOpensALinkedSheet()
        {
            using var app = App.Synced();

            // Acknowledging makes a Site Inspection sheet linked to the request and opens it.
            string sheet = app.Do("tap Requests", "tap Harbour Works", "tap Acknowledge Now");

            Assert.Contains("Open Request", sheet);
            Assert.Contains("Harbour Works", sheet);
            // Harbour Works' request is the first in the service's data.
            Assert.Equal("Acknowledged", app.Service.Data.Requests[0].State);
            // Exactly one sheet is made for this account and template, carrying the request's id.
            var made = DbRoutines.GetAccountTemplateMobileSheets(App.HarbourWorks, App.SiteInspection).Single();
            Assert.Equal(new Guid("90000000-0000-0000-0000-000000000001"), made.MobileRequestID);
            // The request now shows today's date as its acknowledgement and no longer offers
            // Acknowledge Now.
            Assert.Contains("Acknowledged: " + DateTime.Now.ToString("dd MMM yyyy"), app.Do("tap Open Request"));
            Assert.DoesNotContain("Acknowledge Now", app.Screen);
            // The acknowledged request leaves the launcher's count, which drops from 2 to 1.
            Assert.Contains("Requests (1)", app.Do("back", "back"));
        }

        [Fact]
        public void Reject_AfterConfirmingTheRequestIsGone()
        {
            using var app = App.Synced();

            // Cancelling the reject leaves the request open.
            Assert.Contains("toast: Cancelled!", app.Do("tap Requests", "tap Mill Lane Depot", "tap Reject", "press Cancel"));
            string launcher = app.Do("tap Reject", "press Reject");

            Assert.Contains("Requests (1)", launcher);
            // Mill Lane Depot's request is the second in the service's data.
            Assert.Equal("Rejected", app.Service.Data.Requests[1].State);
            Assert.DoesNotContain("Mill Lane Depot", app.Do("tap Requests"));
        }
    }
}
