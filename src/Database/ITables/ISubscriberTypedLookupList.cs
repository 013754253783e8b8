/*
 * Row of the ISubscriberTypedLookupList table: a named list whose items share the value type named
 * here.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("ISubscriberTypedLookupList")]
    public class ISubscriberTypedLookupList
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid SubscriberTypedLookupListID { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }

        [MaxLength(50)]
        public string ValueType { get; set; }
    }
}
