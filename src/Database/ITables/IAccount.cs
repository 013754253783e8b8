/*
 * Row of the IAccount table: an account's Guid, name and code, with an unstored IndexChar taken
 * from the name.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IAccount")]
    public class IAccount
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid AccountID { get; set; }
        [MaxLength(70)]
        public string Name { get; set; }
        [MaxLength(30)]
        public string Code { get; set; }

        [Ignore]
        public string IndexChar
        {
            get
            {
                // Uppercased first non-blank character, so " delta" gives "D"; throws when Name is
                // null, empty or only whitespace.
                return Name.Trim().Substring(0, 1).ToUpper();
            }
        }
    }
}
