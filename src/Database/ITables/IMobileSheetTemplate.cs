/*
 * Row of the IMobileSheetTemplate table: a named sheet template with a version number and the Guid
 * of a linked dynamic object template.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IMobileSheetTemplate")]
    public class IMobileSheetTemplate
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid MobileSheetTemplateID { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }

        public int TemplateVersion { get; set; }

        public Guid LinkToDynamicObjectTemplateID { get; set; }

        public bool IsNoLink { get; set; }
    }
}
