/*
 * Row of the IDynamicObjectTemplate table: a template name and its Guid, keyed locally by an
 * auto-incremented ID.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IDynamicObjectTemplate")]
    public class IDynamicObjectTemplate
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid DynamicObjectTemplateID { get; set; }

        [MaxLength(70)]
        public string Name { get; set; }
    }
}
