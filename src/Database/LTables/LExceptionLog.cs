/*
 * Row of the LExceptionLog table: a timestamped message recording an exception.
 */
using System;

using SQLite;


namespace TorvaVex.Database.LTables
{
    [Table("LExceptionLog")]
    public class LExceptionLog
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }
        public DateTime EventDate { get; set; }
        public string Message1 { get; set; }
    }
}
