/*
 * Row of the LMobileSheetTabRow table: one row instance of a template tab on a sheet. It carries
 * the sheet's Guid and local integer ID, a row number limited to 0–255 by its byte type, and a
 * validity flag.
 */
using System;

using SQLite;


namespace TorvaVex.Database.LTables
{
    [Table("LMobileSheetTabRow")]
    public class LMobileSheetTabRow
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid MobileSheetTabRowID { get; set; }
        public Guid MobileSheetID { get; set; }
        public int LMobileSheetID { get; set; }

        public Guid MobileSheetTemplateTabID { get; set; }

        public byte RowNumber { get; set; }
        public bool Valid { get; set; }
    }
}
