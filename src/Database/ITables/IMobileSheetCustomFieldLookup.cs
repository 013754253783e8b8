/*
 * Row of the IMobileSheetCustomFieldLookup table: one named choice for a custom field. The choice
 * has its own integer lookup ID.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IMobileSheetCustomFieldLookup")]
    public class IMobileSheetCustomFieldLookup
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid MobileSheetCustomFieldID { get; set; }
        public int MobileSheetCustomFieldLookupID { get; set; }

        [MaxLength(250)]
        public string Name { get; set; }
        /// <summary>
        /// Lookups read by Routines are sorted ascending on this value, then by Name.
        /// </summary>
        public int ListingPriority { get; set; }
    }
}
