/*
 * Row of the IMobileSheetCustomField table: one field on a tab of a sheet template. It holds the
 * field's value type name, whether it is required, its display order, an optional typed lookup
 * list and optional lower and upper bounds.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IMobileSheetCustomField")]
    public class IMobileSheetCustomField
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid MobileSheetCustomFieldID { get; set; }
        public Guid MobileSheetTemplateID { get; set; }
        /// <summary>
        /// Nullable, unlike the other Guids here, so a field may have no typed lookup list.
        /// </summary>
        public Guid? SubscriberTypedLookupListID { get; set; }
        public Guid MobileSheetTemplateTabID { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }

        [MaxLength(250)]
        public string Description { get; set; }
        [MaxLength(50)]
        public string ValueType { get; set; }

        public bool IsRequired { get; set; }

        [MaxLength(50)]
        public string FormControlID { get; set; }

        public short OrderSequence { get; set; }

        public long? ValueMinimum { get; set; }
        public long? ValueMaximum { get; set; }
    }
}
