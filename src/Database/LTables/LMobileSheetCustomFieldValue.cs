/*
 * Row of the LMobileSheetCustomFieldValue table: the value of one custom field on one sheet row.
 * It is tied to the local sheet by integer ID and to its tab row by Guid. The value lives in
 * whichever typed Value column matches ValueType, and IsCompleted checks only that column.
 */
using System;

using SQLite;


namespace TorvaVex.Database.LTables
{
    [Table("LMobileSheetCustomFieldValue")]
    public class LMobileSheetCustomFieldValue
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// Integer ID of the local LMobileSheet row, not its Guid.
        /// </summary>
        public int LMobileSheetID { get; set; }

        public Guid IMobileSheetCustomFieldID { get; set; }
        public Guid MobileSheetCustomFieldValueID { get; set; }
        public Guid MobileSheetTabRowID { get; set; }

        [MaxLength(50)]
        public string FieldName { get; set; }

        /// <summary>
        /// IsCompleted does not read this flag; callers combine the two.
        /// </summary>
        public bool IsRequired { get; set; }
        [Ignore]
        public bool IsCompleted
        {
            get
            {
                // Matching is case-sensitive, so "text" or a null ValueType reaches no case and
                // returns false. Bool and CheckBox count as complete even with a null ValueBool.
                // Ranges need both ends set; for example, a DateRange with ValueDate set and
                // ValueDate2 null is incomplete.
                switch (ValueType)
                {
                    case "Text": return string.IsNullOrWhiteSpace(ValueText) ? false : true;
                    case "TextArea": return string.IsNullOrWhiteSpace(ValueText) ? false : true;
                    case "Int": return ValueInt == null ? false : true;
                    case "Decimal": return ValueDecimal == null ? false : true;
                    case "Date": return ValueDate == null ? false : true;
                    case "DateTime": return ValueDateTime == null ? false : true;
                    case "Bool": return true;
                    case "DateRange": return ValueDate == null ? false : (ValueDate2 == null ? false : true);
                    case "DateTimeRange": return ValueDateTime == null ? false : (ValueDateTime2 == null ? false : true);
                    case "DropDown": return ValueInt == null ? false : true;
                    case "Radio": return ValueInt == null ? false : true;
                    case "TypedList": return ValueGUID == null ? false : true;
                    case "CheckBox": return true;
                    // Both coordinates must be set; a latitude alone does not count.
                    case "Location": return ValueGeographyLon == null ? false : (ValueGeographyLat == null ? false : true);
                    // A zero-length byte array counts as empty, the same as null.
                    case "Image": return ValueImage == null ? false : (ValueImage.Length == 0 ? false : true);
                    case "Signature": return ValueImage == null ? false : (ValueImage.Length == 0 ? false : true);
                }
                return false;
            }
        }
        public int OrderSequence { get; set; }

        [MaxLength(50)]
        public string ValueType { get; set; }
        /// <summary>
        /// Holds the value for the Text and TextArea types. ValueText2 and ValueBool are never
        /// checked by IsCompleted.
        /// </summary>
        public string ValueText { get; set; }
        public string ValueText2 { get; set; }
        public int? ValueInt { get; set; }
        public decimal? ValueDecimal { get; set; }
        public bool? ValueBool { get; set; }
        public DateTime? ValueDate { get; set; }
        public DateTime? ValueDate2 { get; set; }
        public DateTime? ValueDateTime { get; set; }
        public DateTime? ValueDateTime2 { get; set; }
        public Guid? ValueGUID { get; set; }
        public double? ValueGeographyLat { get; set; }
        public double? ValueGeographyLon { get; set; }
        public byte[] ValueImage { get; set; }
    }
}
