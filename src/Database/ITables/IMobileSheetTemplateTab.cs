/*
 * Row of the IMobileSheetTemplateTab table: a named tab, tied to its sheet template by the
 * template's Guid.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IMobileSheetTemplateTab")]
    public class IMobileSheetTemplateTab
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid MobileSheetTemplateID { get; set; }
        public Guid MobileSheetTemplateTabID { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }
    }
}
