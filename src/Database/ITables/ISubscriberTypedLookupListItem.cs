/*
 * Row of the ISubscriberTypedLookupListItem table: one item of a typed list. Its value is held in
 * the text, integer or decimal column.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("ISubscriberTypedLookupListItem")]
    public class ISubscriberTypedLookupListItem
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid SubscriberTypedLookupListID { get; set; }
        public Guid SubscriberTypedLookupListItemID { get; set; }

        [MaxLength(50)]
        public string ValueText { get; set; }
        public int? ValueInt { get; set; }
        public decimal? ValueDecimal { get; set; }
    }
}
