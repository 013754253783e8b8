/*
 * Reads and writes subscriber typed lookup lists and their items, accounts, mobile sheet
 * templates, template tabs and custom fields in the SQLite database file at Globals.DBPath. Every
 * method first checks the shared initialized flag and calls InitializeDatabase if needed, then
 * opens its own connection inside a using block, so no connection outlives a call. The two save
 * methods upsert by Guid: they insert a new row when no row has that key, otherwise they load the
 * first match, overwrite its fields and update it. Single-row reads return null when nothing
 * matches, and list reads return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;

using TorvaVex.Database.ITables;

namespace TorvaVex.Database
{
    public static partial class Routines
    {
        /// <summary>
        /// Upserts a lookup list header keyed by subscriberTypedLookupListID; calling it twice with
        /// the same Guid updates Name and ValueType rather than adding a second row.
        /// </summary>
        public static void SaveSubscriberTypedLookupList(Guid subscriberTypedLookupListID, string name, string valueType)
        {
            // The flag takes InitializeDatabase's return value, so a false result leaves it unset
            // and the next call in this class tries initialization again.
            if (!initialized)
                initialized = InitializeDatabase();
            // ReadWrite with Create opens the file for writing and creates it if it does not exist
            // yet.
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
            {
                // The existence check and the later fetch are separate queries on the same
                // connection; the insert branch runs only when no row carries this Guid.
                if (!conn.Table<ISubscriberTypedLookupList>().Any(o => o.SubscriberTypedLookupListID == subscriberTypedLookupListID))
                {
                    ISubscriberTypedLookupList item = new ISubscriberTypedLookupList()
                    {
                        SubscriberTypedLookupListID = subscriberTypedLookupListID,
                        Name = name,
                        ValueType = valueType
                    };
                    conn.Insert(item);
                }
                else
                {
                    // The row is loaded, its fields are replaced in memory, and Update then writes
                    // the changed object back.
                    ISubscriberTypedLookupList item = conn.Table<ISubscriberTypedLookupList>().FirstOrDefault(o => o.SubscriberTypedLookupListID == subscriberTypedLookupListID);
                    item.SubscriberTypedLookupListID = subscriberTypedLookupListID;
                    item.Name = name;
                    item.ValueType = valueType;
                    conn.Update(item);
                }
            }
        }

        /// <summary>
        /// Upserts one value of a lookup list; the unused typed value slots can be passed as null.
        /// On update the parent list Guid is overwritten too, so an existing item can be moved to a
        /// different list.
        /// </summary>
        public static void SaveSubscriberTypedLookupListItem(Guid subscriberTypedLookupListItemID, Guid subscriberTypedLookupListID, string valueText, int? valueInt, decimal? valueDecimal)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
            {
                if (!conn.Table<ISubscriberTypedLookupListItem>().Any(o => o.SubscriberTypedLookupListItemID == subscriberTypedLookupListItemID))
                {
                    ISubscriberTypedLookupListItem item = new ISubscriberTypedLookupListItem()
                    {
                        SubscriberTypedLookupListItemID = subscriberTypedLookupListItemID,
                        SubscriberTypedLookupListID = subscriberTypedLookupListID,
                        ValueDecimal = valueDecimal,
                        ValueInt = valueInt,
                        ValueText = valueText
                    };
                    conn.Insert(item);
                }
                else
                {
                    ISubscriberTypedLookupListItem item = conn.Table<ISubscriberTypedLookupListItem>().FirstOrDefault(o => o.SubscriberTypedLookupListItemID == subscriberTypedLookupListItemID);
                    item.SubscriberTypedLookupListItemID = subscriberTypedLookupListItemID;
                    item.SubscriberTypedLookupListID = subscriberTypedLookupListID;
                    item.ValueDecimal = valueDecimal;
                    item.ValueInt = valueInt;
                    item.ValueText = valueText;
                    conn.Update(item);
                }
            }
        }

        /// <summary>
        /// A null or empty searchValue returns every account; otherwise both the name and the
        /// search text are lower-cased, so "ma" matches "Smart". The result is sorted by Name
        /// either way.
        /// </summary>
        public static List<IAccount> GetAccounts(string searchValue)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            // This empty list is always replaced by the query result before it is returned.
            List<IAccount> result = new List<IAccount>();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                result = conn.Table<IAccount>()
                    .Where(o => searchValue == null || searchValue == string.Empty || (o.Name.ToLower().Contains(searchValue.ToLower())))
                    .OrderBy(o => o.Name)
                    .ToList();
            return result;
        }
        /// <summary>
        /// Looks up by the integer ID column and returns null when no account has that ID.
        /// </summary>
        public static IAccount GetAccount(int ID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IAccount>().FirstOrDefault(o => o.ID == ID);
        }
        /// <summary>
        /// Same lookup as the integer overload but on the AccountID Guid, for callers that hold the
        /// Guid.
        /// </summary>
        public static IAccount GetAccount(Guid AccountID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IAccount>().FirstOrDefault(o => o.AccountID == AccountID);
        }

        /// <summary>
        /// Returns all templates without filtering, sorted by Name.
        /// </summary>
        public static List<IMobileSheetTemplate> GetTemplates()
        {
            if (!initialized)
                initialized = InitializeDatabase();
            List<IMobileSheetTemplate> result = new List<IMobileSheetTemplate>();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                result = conn.Table<IMobileSheetTemplate>()
                    .OrderBy(o => o.Name)
                    .ToList();
            return result;
        }
        /// <summary>
        /// Returns null when no template has this integer ID.
        /// </summary>
        public static IMobileSheetTemplate GetTemplate(int ID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetTemplate>().FirstOrDefault(o => o.ID == ID);
        }
        /// <summary>
        /// Guid-based counterpart of the integer lookup; null when no template matches.
        /// </summary>
        public static IMobileSheetTemplate GetTemplate(Guid mobileSheetTemplateID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetTemplate>().FirstOrDefault(o => o.MobileSheetTemplateID == mobileSheetTemplateID);
        }

        /// <summary>
        /// Returns only the fields placed on the template itself: a field whose
        /// MobileSheetTemplateTabID is Guid.Empty belongs to no tab. Fields on tabs are excluded
        /// here and come from GetMobileSheetTabCustomFields. Both lists are ordered by
        /// OrderSequence.
        /// </summary>
        public static List<IMobileSheetCustomField> GetMobileSheetCustomFields(Guid mobileSheetTemplateID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetCustomField>().Where(o => o.MobileSheetTemplateID == mobileSheetTemplateID && o.MobileSheetTemplateTabID == Guid.Empty).OrderBy(o => o.OrderSequence).ToList();
        }
        /// <summary>
        /// Filters on the tab Guid alone, without checking the template Guid, and orders by
        /// OrderSequence.
        /// </summary>
        public static List<IMobileSheetCustomField> GetMobileSheetTabCustomFields(Guid mobileSheetTemplateTabID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetCustomField>().Where(o => o.MobileSheetTemplateTabID == mobileSheetTemplateTabID).OrderBy(o => o.OrderSequence).ToList();
        }
        /// <summary>
        /// Returns null when no tab has this Guid.
        /// </summary>
        public static IMobileSheetTemplateTab GetMobileSheetTemplateTab(Guid mobileSheetTemplateTabID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetTemplateTab>().FirstOrDefault(o => o.MobileSheetTemplateTabID == mobileSheetTemplateTabID);
        }
        /// <summary>
        /// Integer-ID counterpart of the Guid lookup; null when not found.
        /// </summary>
        public static IMobileSheetTemplateTab GetMobileSheetTemplateTab(int ID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetTemplateTab>().FirstOrDefault(o => o.ID == ID);
        }
        /// <summary>
        /// No ordering is applied, so the tabs come back in whatever order SQLite returns them.
        /// </summary>
        public static List<IMobileSheetTemplateTab> GetMobileSheetTemplateTabs(Guid mobileSheetTemplateID)
        {
            if (!initialized)
                initialized = InitializeDatabase();
            using (SQLiteConnection conn = new SQLiteConnection(Globals.DBPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create))
                return conn.Table<IMobileSheetTemplateTab>().Where(o => o.MobileSheetTemplateID == mobileSheetTemplateID).ToList();
        }
    }
}
