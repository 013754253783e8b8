/*
 * Stores the signed-in user, accounts, mobile requests with their schedules, and sheet templates
 * with their tabs, custom fields and lookup values in the local SQLite database at Globals.DBPath.
 * Each public method first runs InitializeDatabase once through the shared initialized flag, then
 * opens its own connection and disposes it before returning. The user row is also cached in the
 * static savedUser field: the download-date setters and UpdateUser keep that cache in step, but
 * SaveUser does not. Every Save method is an upsert: it inserts a new row when no row has the
 * given ID, and otherwise overwrites the fields of the matching row.
 */
using SQLite;
using System;
using System.Linq;

namespace TorvaVex.Database
{
    public static partial class Routines
    {

        /// <summary>
        /// In-memory copy of the user row. It is filled by SavedUser, RefreshSavedUser and the
        /// three download-date setters, and it is returned without reading the database while it is
        /// non-null.
        /// </summary>
        static ITables.IUser savedUser;
        /// <summary>
        /// Set to InitializeDatabase's result. If that call returns false, the next call to any
        /// method here runs it again.
        /// </summary>
        static bool initialized = false;
        /// <summary>
        /// Returns the first row of the IUser table, or null when that table is empty. Stored
        /// interval values below 1 are replaced with defaults and written back to the database.
        /// </summary>
        public static ITables.IUser SavedUser
        {
            get
            {
                // Once a user has been loaded, neither the database nor the interval defaults are
                // checked again. Only RefreshSavedUser or the date setters replace the cached row.
                if (savedUser != null)
                { return savedUser; }
                if (!initialized)
                { initialized = InitializeDatabase(); }
                using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
                {
                    // Creates the IUser table when it does not exist yet, so the Table query that
                    // follows cannot fail on a fresh database.
                    con.CreateTable<ITables.IUser>();

                    var table = con.Table<ITables.IUser>();
                    if (table.Count() > 0)
                    {
                        // The cache is filled before the interval fixes below. Those fixes change
                        // this same cached object, so callers see the corrected values.
                        savedUser = table.FirstOrDefault();
                        bool update = false;
                        // Each interval below 1 gets its default: accounts 1*60*60 = 3600, droid
                        // accounts 60, request 3, templates 3600. For example, a row stored with
                        // UpdateRequestInterval 0 comes back as 3.
                        if (savedUser.UpdateAccountsInterval < 1)
                        {
                            savedUser.UpdateAccountsInterval = 1* 60 * 60;
                            update = true;
                        }
                        if (savedUser.UpdateDroidAccountsInterval < 1)
                        {
                            savedUser.UpdateDroidAccountsInterval = 1 * 60;
                            update = true;
                        }
                        if (savedUser.UpdateRequestInterval < 1)
                        {
                            savedUser.UpdateRequestInterval = 3;
                            update = true;
                        }
                        if (savedUser.UpdateTemplatesInterval < 1)
                        {
                            savedUser.UpdateTemplatesInterval = 1 * 60 * 60;
                            update = true;
                        }

                        // The row is written only when at least one interval was corrected, so a
                        // row that is already valid is never updated here.
                        if (update)
                        {
                            con.Update(savedUser);
                        }
                        return savedUser;
                    }
                    else
                    { return null; }
                }
            }
        }

        /// <summary>
        /// Reloads the cache from the first IUser row. If the table is empty, the old cached value
        /// is left as it was rather than cleared.
        /// </summary>
        public static void RefreshSavedUser()
        { 
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                con.CreateTable<ITables.IUser>();

                var table = con.Table<ITables.IUser>();
                if (table.Count() > 0)
                {
                    savedUser = table.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Inserts or updates the user row whose UserID equals icdbUserID. The static cache is not
        /// changed, so SavedUser can return the old values until RefreshSavedUser runs.
        /// </summary>
        public static void SaveUser(string username, string name, string pin, int icdbUserID,int subscriberID,string subscriberName,
            byte[] logoBytes,bool usePublicDroidAccounts, bool useRequestToFetchAccount,int updateTemplatesInterval,int updateAccountsInterval,
            int updateDroidAccountsInterval,int updateRequestInterval)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                // The row is matched on UserID, so a second user with a different ID gets a row of
                // its own. The other methods here only read the first row.
                if (!con.Table<ITables.IUser>().Any(o => o.UserID == icdbUserID))
                {
                    // Both download dates start at DateTime.MinValue, so a new user has no
                    // recorded template or account download. LastRequestDownload and
                    // LastUserDownload keep the defaults of the IUser type.
                    var newUser = new ITables.IUser()
                    {
                        Name = name,
                        Username = username,
                        Pin = pin,
                        SubscriberID = subscriberID,
                        UserID = icdbUserID,
                        SubscriberName = subscriberName,
                        LastTemplateDownload = DateTime.MinValue,
                        LastAccountDownload = DateTime.MinValue,
                        SubscriberLogo = logoBytes,
                        UsePublicDroidAccounts = usePublicDroidAccounts,
                        UseRequestToFetchAccount=useRequestToFetchAccount,
                        UpdateAccountsInterval = updateAccountsInterval,
                        UpdateDroidAccountsInterval = updateDroidAccountsInterval,
                        UpdateRequestInterval = updateRequestInterval,
                        UpdateTemplatesInterval= updateTemplatesInterval
                    };
                    con.Insert(newUser);


                }
                else
                {
                    // This local hides the static savedUser field, so the cache is not changed.
                    // The update branch keeps the stored download dates and does not reset them to
                    // MinValue.
                    var savedUser = con.Table<ITables.IUser>().FirstOrDefault(o => o.UserID == icdbUserID);
                    savedUser.Name = name;
                    savedUser.Username = username;
                    savedUser.Pin = pin;
                    savedUser.SubscriberID = subscriberID;
                    // Writes back the same UserID the row was matched on, so the key does not
                    // change.
                    savedUser.UserID = icdbUserID;
                    savedUser.SubscriberName = subscriberName;
                    // The intervals are stored exactly as passed. Values below 1 are corrected
                    // only when SavedUser later loads this row with an empty cache.
                    savedUser.SubscriberLogo = logoBytes;
                    savedUser.UsePublicDroidAccounts = usePublicDroidAccounts;
                    savedUser.UseRequestToFetchAccount = useRequestToFetchAccount;
                    savedUser.UpdateAccountsInterval = updateAccountsInterval;
                    savedUser.UpdateRequestInterval = updateRequestInterval;
                    savedUser.UpdateTemplatesInterval = updateTemplatesInterval;
                    savedUser.UpdateDroidAccountsInterval = updateDroidAccountsInterval;
                    con.Update(savedUser);
                }
            }
        }

        /// <summary>
        /// Edits the name, the two account-source flags and the four intervals on the first user
        /// row. It also stamps LastUserDownload with the current local time and then reloads the
        /// cache.
        /// </summary>
        public static void UpdateUser(string name,bool usePublicDroidAccounts, bool useRequestToFetchAccount, int updateTemplatesInterval, int updateAccountsInterval,
            int updateDroidAccountsInterval, int updateRequestInterval)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                // Takes the first row with no ID filter and no check for an empty table, so this
                // method expects a user to have been saved already.
                var savedUser = con.Table<ITables.IUser>().FirstOrDefault();
                savedUser.Name = name;
                savedUser.UsePublicDroidAccounts = usePublicDroidAccounts;
                savedUser.UseRequestToFetchAccount = useRequestToFetchAccount;
                savedUser.UpdateAccountsInterval = updateAccountsInterval;
                savedUser.UpdateRequestInterval = updateRequestInterval;
                savedUser.UpdateTemplatesInterval = updateTemplatesInterval;
                savedUser.UpdateDroidAccountsInterval = updateDroidAccountsInterval;
                // DateTime.Now is local time, unlike the download dates that callers pass to the
                // setters below.
                savedUser.LastUserDownload = DateTime.Now;
                con.Update(savedUser);
            }
            // Runs after the using block, so the connection that wrote the update is closed before
            // RefreshSavedUser reads the row back into the cache.
            RefreshSavedUser();
        }



        /// <summary>
        /// Records the last request download on the first user row. Nothing is written if no user
        /// row exists.
        /// </summary>
        public static void UpdateRequestDate(DateTime lastRequestDownload)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                // Checks Any first, so an empty table leaves both the database and the cache
                // unchanged.
                if (con.Table<ITables.IUser>().Any())
                {
                    var user = con.Table<ITables.IUser>().FirstOrDefault();
                    user.LastRequestDownload = lastRequestDownload;
                    con.Update(user);
                    // Puts the updated row into the cache directly instead of reading it again.
                    // The next SavedUser call then returns the new date without a query.
                    savedUser = user;
                }
            }
        }

        /// <summary>
        /// Same flow as UpdateRequestDate, but it sets LastAccountDownload on the first user row
        /// and in the cache.
        /// </summary>
        public static void UpdateAccountDate(DateTime lastAccountDownload)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (con.Table<ITables.IUser>().Any())
                {
                    var user = con.Table<ITables.IUser>().FirstOrDefault();
                    user.LastAccountDownload = lastAccountDownload;
                    con.Update(user);
                    savedUser = user;
                }
            }
        }

        /// <summary>
        /// Same flow as UpdateRequestDate, but it sets LastTemplateDownload on the first user row
        /// and in the cache.
        /// </summary>
        public static void UpdateTemplateDate(DateTime lastTemplateDownload)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (con.Table<ITables.IUser>().Any())
                {
                    var user = con.Table<ITables.IUser>().FirstOrDefault();
                    user.LastTemplateDownload = lastTemplateDownload;
                    con.Update(user);
                    savedUser = user;
                }
            }
        }

        /// <summary>
        /// Inserts or updates the account row keyed by AccountID, storing its name and code.
        /// </summary>
        public static void SaveAccount(Guid accountID, string name, string code)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (!con.Table<ITables.IAccount>().Any(o => o.AccountID == accountID))
                {

                    var newObject = new ITables.IAccount()
                    {
                        Name = name,
                        AccountID = accountID,
                        Code = code
                    };
                    con.Insert(newObject);
                }
                else
                {
                    var updateObject = con.Table<ITables.IAccount>().FirstOrDefault(o => o.AccountID == accountID);
                    updateObject.Name = name;
                    updateObject.Code = code;
                    // Assigns the same AccountID the row was just matched on, so the key is
                    // unchanged.
                    updateObject.AccountID = accountID;
                    con.Update(updateObject);
                }
            }
        }

        /// <summary>
        /// Inserts or updates a mobile request keyed by mobileRequestID. It also stores the names
        /// of the related account and template, which are looked up before the connection is
        /// opened.
        /// </summary>
        public static void SaveMobileRequest(Guid mobileRequestID,Guid mobileSheetTemplateID, Guid accountID, DateTime? acknowledged, string byUserName, DateTime dateCreated,
            string requestAddress, double requestLocationLat, double requestLocationLon, string requestNote, byte requestPriority)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }

            // Both lookups run before this method opens its connection, so no two connections from
            // this method are open at the same time.
            var account = GetAccount(accountID);
            var template = GetTemplate(mobileSheetTemplateID);

            // A remote fetch is tried only for a missing account, not for a missing template. When
            // Proxy.Routines.GetAccount returns true, the local lookup runs again to pick up the
            // fetched account.
            if (account==null &&  Proxy.Routines.GetAccount(accountID))
            {
                account = GetAccount(accountID);
            }
            

            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (!con.Table<ITables.IMobileRequest>().Any(o => o.IMobileRequestID == mobileRequestID))
                {

                    // If the account or template is still not found, the name fields get
                    // placeholder text. SaveMobileRequest writes both names again whenever the
                    // same request is saved later.
                    var newObject = new ITables.IMobileRequest()
                    {
                        AccountID = accountID,
                        Acknowledged = acknowledged,
                        ByUserName = byUserName,
                        DateCreated = dateCreated,
                        IMobileRequestID = mobileRequestID,
                        MobileSheetTemplateID = mobileSheetTemplateID,
                        RequestAddress = requestAddress,
                        RequestLocationLat = requestLocationLat,
                        RequestLocationLon = requestLocationLon,
                        RequestNote = requestNote,
                        RequestPriority = requestPriority,
                        AccountName=account!=null? account.Name:"Download Accounts",
                        MobileSheetTemplateName = template != null ? template.Name : "Download Templates"
                    };
                    con.Insert(newObject);
                }
                else
                {
                    // Every column is overwritten, including both names. A request first saved
                    // with placeholder names gets the real names once the account or template has
                    // been stored and the request is saved again.
                    var updateObject = con.Table<ITables.IMobileRequest>().FirstOrDefault(o => o.IMobileRequestID == mobileRequestID);
                    updateObject.AccountID = accountID;
                    updateObject.Acknowledged = acknowledged;
                    updateObject.ByUserName = byUserName;
                    updateObject.DateCreated = dateCreated;
                    updateObject.IMobileRequestID = mobileRequestID;
                    updateObject.MobileSheetTemplateID = mobileSheetTemplateID;
                    updateObject.RequestAddress = requestAddress;
                    updateObject.RequestLocationLat = requestLocationLat;
                    updateObject.RequestLocationLon = requestLocationLon;
                    updateObject.RequestNote = requestNote;
                    updateObject.RequestPriority = requestPriority;
                    updateObject.AccountName = account!=null? account.Name : "Download Accounts";
                    updateObject.MobileSheetTemplateName = template != null ? template.Name : "Download Templates";
                    con.Update(updateObject);
                }
            }
        }

        /// <summary>
        /// Inserts or updates a schedule row keyed by mobileRequestScheduleID. The parent request
        /// is read first so its ID can be stored in the IMobileRequestID column.
        /// </summary>
        public static void SaveMobileRequestSchedule(Guid mobileRequestScheduleID, Guid mobileRequestID, Guid compoundSheetScheduleID,
            DateTime dateTimeStart, DateTime dateTimeEnd, long duration, string scheduleTitle, string scheduleNote, string scheduleTypeName,
            string locationAddress, double requestScheduleLocationLat, double requestScheduleLocationLon)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            // The parent request must already be stored for an insert, because mRequest.ID is read
            // when the new row is built. The update branch never reads mRequest.
            var mRequest = GetMobileRequest(mobileRequestID);
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (!con.Table<ITables.IMobileRequestSchedule>().Any(o => o.MobileRequestScheduleID == mobileRequestScheduleID))
                {

                    // Two columns link the schedule to its request: IMobileRequestID holds the ID
                    // of the stored request row, and MobileRequestID holds the request's Guid.
                    var newObject = new ITables.IMobileRequestSchedule()
                    {
                        CompoundSheetScheduleID = compoundSheetScheduleID,
                        DateTimeEnd = dateTimeEnd,
                        DateTimeStart = dateTimeStart,
                        Duration = duration,
                        IMobileRequestID = mRequest.ID,
                        LocationAddress = locationAddress,
                        MobileRequestID = mobileRequestID,
                        MobileRequestScheduleID = mobileRequestScheduleID,
                        RequestScheduleLocationLon = requestScheduleLocationLon,
                        RequestScheduleLocationLat = requestScheduleLocationLat,
                        ScheduleNote = scheduleNote,
                        ScheduleTitle = scheduleTitle,
                        ScheduleTypeName = scheduleTypeName
                    };
                    con.Insert(newObject);
                }
                else
                {
                    // The update branch does not change IMobileRequestID or
                    // CompoundSheetScheduleID. Those two columns keep the values written at
                    // insert, even if MobileRequestID now names a different request.
                    var updateObject = con.Table<ITables.IMobileRequestSchedule>().FirstOrDefault(o => o.MobileRequestScheduleID == mobileRequestScheduleID);
                    updateObject.DateTimeEnd = dateTimeEnd;
                    updateObject.DateTimeStart = dateTimeStart;
                    updateObject.Duration = duration;
                    updateObject.LocationAddress = locationAddress;
                    updateObject.MobileRequestID = mobileRequestID;
                    updateObject.MobileRequestScheduleID = mobileRequestScheduleID;
                    updateObject.RequestScheduleLocationLat = requestScheduleLocationLat;
                    updateObject.RequestScheduleLocationLon = requestScheduleLocationLon;
                    updateObject.ScheduleNote = scheduleNote;
                    updateObject.ScheduleTitle = scheduleTitle;
                    updateObject.ScheduleTypeName = scheduleTypeName;
                    con.Update(updateObject);
                }
            }
        }

        /// <summary>
        /// Inserts or updates a sheet template keyed by mobileSheetTemplateID. The
        /// linkToDynamicObjectID argument is stored in the LinkToDynamicObjectTemplateID column.
        /// </summary>
        public static void SaveMobileSheetTemplate(Guid mobileSheetTemplateID, string name, Guid linkToDynamicObjectID, int templateVersion,bool isNoLink)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                // Rows are matched on the template Guid, so saving the same template again
                // replaces its name, link, version and IsNoLink flag.
                if (!con.Table<ITables.IMobileSheetTemplate>().Any(o => o.MobileSheetTemplateID == mobileSheetTemplateID))
                {

                    var newObject = new ITables.IMobileSheetTemplate()
                    {
                        Name = name,
                        LinkToDynamicObjectTemplateID = linkToDynamicObjectID,
                        MobileSheetTemplateID = mobileSheetTemplateID,
                        TemplateVersion = templateVersion,
                        IsNoLink=isNoLink
                    };
                    con.Insert(newObject);
                }
                else
                {
                    var updateObject = con.Table<ITables.IMobileSheetTemplate>().FirstOrDefault(o => o.MobileSheetTemplateID == mobileSheetTemplateID);
                    updateObject.Name = name;
                    updateObject.LinkToDynamicObjectTemplateID = linkToDynamicObjectID;
                    updateObject.MobileSheetTemplateID = mobileSheetTemplateID;
                    updateObject.TemplateVersion = templateVersion;
                    updateObject.IsNoLink = isNoLink;
                    con.Update(updateObject);
                }
            }
        }

        /// <summary>
        /// Inserts or updates a tab keyed by mobileSheetTemplateTabID. The tab ID decides whether a
        /// row exists, not the pair of template and tab.
        /// </summary>
        public static void SaveMobileSheetTemplateTab(Guid mobileSheetTemplateID, Guid mobileSheetTemplateTabID, string name)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (!con.Table<ITables.IMobileSheetTemplateTab>().Any(o => o.MobileSheetTemplateTabID == mobileSheetTemplateTabID))
                {

                    var newObject = new ITables.IMobileSheetTemplateTab()
                    {
                        Name = name,
                        MobileSheetTemplateID = mobileSheetTemplateID,
                        MobileSheetTemplateTabID = mobileSheetTemplateTabID
                    };
                    con.Insert(newObject);
                }
                else
                {
                    var updateObject = con.Table<ITables.IMobileSheetTemplateTab>().FirstOrDefault(o => o.MobileSheetTemplateTabID == mobileSheetTemplateTabID);
                    updateObject.Name = name;
                    // A saved tab can be moved to another template, because the template ID is
                    // overwritten while the row is found by tab ID alone.
                    updateObject.MobileSheetTemplateID = mobileSheetTemplateID;
                    updateObject.MobileSheetTemplateTabID = mobileSheetTemplateTabID;
                    con.Update(updateObject);
                }
            }
        }

        /// <summary>
        /// Inserts or updates a custom field keyed by mobileSheetCustomFieldID, storing its
        /// template, tab, lookup list, validation range and display order.
        /// </summary>
        public static void SaveMobileSheetCustomField(Guid mobileSheetCustomFieldID, Guid mobileSheetTemplateID, Guid? mobileSheetTemplateTabID,
            Guid? subscriberTypedLookupListID, string name, string description, string valueType,bool isRequired,string formControlID,short orderSequence,
            long? valueMinimum, long? valueMaximum)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                if (!con.Table<ITables.IMobileSheetCustomField>().Any(o => o.MobileSheetCustomFieldID == mobileSheetCustomFieldID))
                {

                    // A null tab ID is stored as Guid.Empty, while a null lookup-list ID and null
                    // min/max values are stored as null.
                    var newObject = new ITables.IMobileSheetCustomField()
                    {
                        MobileSheetCustomFieldID = mobileSheetCustomFieldID,
                        Name = name,
                        MobileSheetTemplateID = mobileSheetTemplateID,
                        MobileSheetTemplateTabID = mobileSheetTemplateTabID != null ? mobileSheetTemplateTabID.Value : Guid.Empty,
                        SubscriberTypedLookupListID = subscriberTypedLookupListID,
                        IsRequired=isRequired,
                        Description=description,
                        ValueType=valueType,
                        OrderSequence=orderSequence,
                        FormControlID= formControlID,
                        ValueMinimum = valueMinimum,
                        ValueMaximum = valueMaximum
                    };
                    con.Insert(newObject);
                }
                else
                {
                    var updateObject = con.Table<ITables.IMobileSheetCustomField>().FirstOrDefault(o => o.MobileSheetCustomFieldID == mobileSheetCustomFieldID);
                    updateObject.MobileSheetCustomFieldID = mobileSheetCustomFieldID;
                    updateObject.Name = name;
                    updateObject.MobileSheetTemplateID = mobileSheetTemplateID;
                    // The tab mapping here matches the insert branch, so a field saved with no tab
                    // has Guid.Empty in both cases.
                    updateObject.MobileSheetTemplateTabID = mobileSheetTemplateTabID != null ? mobileSheetTemplateTabID.Value : Guid.Empty;
                    updateObject.SubscriberTypedLookupListID = subscriberTypedLookupListID;
                    updateObject.IsRequired = isRequired;
                    updateObject.Description = description;
                    updateObject.ValueType = valueType;
                    updateObject.OrderSequence = orderSequence;
                    updateObject.FormControlID = formControlID;
                    updateObject.ValueMinimum = valueMinimum;
                    updateObject.ValueMaximum = valueMaximum;
                    con.Update(updateObject);
                }
            }
        }

        /// <summary>
        /// Inserts or updates a lookup value keyed by its integer ID, storing the custom field it
        /// belongs to, its name and its listing priority.
        /// </summary>
        public static void SaveMobileSheetCustomFieldLookup(Guid mobileSheetCustomFieldID, int mobileSheetCustomFieldLookupID, string name,int listingPriority)
        {
            if (!initialized)
            { initialized = InitializeDatabase(); }
            using (SQLiteConnection con = new SQLiteConnection(Globals.DBPath))
            {
                // The lookup ID is matched on its own, not together with mobileSheetCustomFieldID.
                // A lookup ID that was saved under one field is therefore overwritten and moved to
                // the field passed in now.
                if (!con.Table<ITables.IMobileSheetCustomFieldLookup>().Any(o => o.MobileSheetCustomFieldLookupID == mobileSheetCustomFieldLookupID))
                {

                    var newObject = new ITables.IMobileSheetCustomFieldLookup()
                    {
                        MobileSheetCustomFieldLookupID = mobileSheetCustomFieldLookupID,
                        MobileSheetCustomFieldID = mobileSheetCustomFieldID,
                        Name = name,
                        ListingPriority=listingPriority
                    };
                    con.Insert(newObject);
                }
                else
                {
                    var updateObject = con.Table<ITables.IMobileSheetCustomFieldLookup>().FirstOrDefault(o => o.MobileSheetCustomFieldLookupID == mobileSheetCustomFieldLookupID);
                    updateObject.MobileSheetCustomFieldLookupID = mobileSheetCustomFieldLookupID;
                    updateObject.MobileSheetCustomFieldID = mobileSheetCustomFieldID;
                    updateObject.Name = name;
                    updateObject.ListingPriority = listingPriority;
                    con.Update(updateObject);
                }
            }
        }
        

    }
}
