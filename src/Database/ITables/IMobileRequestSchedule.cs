/*
 * Row of the IMobileRequestSchedule table: one scheduled slot of a mobile request, with start and
 * end times, a duration, a location and titles. Two unstored properties format the address and the
 * date range for display.
 */
using System;

using SQLite;


namespace TorvaVex.Database.ITables
{
    [Table("IMobileRequestSchedule")]
    public class IMobileRequestSchedule
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public int ID { get; set; }

        public Guid MobileRequestScheduleID { get; set; }
        public Guid MobileRequestID { get; set; }
        /// <summary>
        /// Kept next to the request's Guid so the schedule can point at the local request row by
        /// its integer ID as well.
        /// </summary>
        public int IMobileRequestID { get; set; }

        public Guid CompoundSheetScheduleID { get; set; }

        public string ScheduleTypeName { get; set; }
        public string ScheduleTitle { get; set; }
        public string ScheduleNote { get; set; }
        public DateTime DateTimeStart { get; set; }
        public DateTime DateTimeEnd { get; set; }
        public long Duration { get; set; }

        public string LocationAddress { get; set; }

        [Ignore]
        public string LocationAddressAlt
        {
            get
            {
                if (LocationAddress != null)
                {
                    // Addresses over 50 characters are cut to 47 plus "...", so the result is
                    // exactly 50 characters; null or shorter addresses come back unchanged.
                    if (LocationAddress.Length > 50)
                    {
                        return LocationAddress.Substring(0, 47) + "...";
                    }
                }
                return LocationAddress;
            }
        }

        [Ignore]
        public string DateRangeText
        {
            get
            {
                // The end shows only its time when both ends fall on the same calendar day.
                // Otherwise it shows its full date in the same "dd MMM yyyy HH:mm" pattern. Month
                // names follow the current culture.
                if (DateTimeStart.Date == DateTimeEnd.Date)
                {
                    return DateTimeStart.ToString("dd MMM yyyy HH:mm") + " - " + DateTimeEnd.ToString("HH:mm");
                }
                else
                {
                    return DateTimeStart.ToString("dd MMM yyyy HH:mm") + " - " + DateTimeEnd.ToString("dd MMM yyyy HH:mm");
                }
            }
        }

        public double RequestScheduleLocationLat { get; set; }
        public double RequestScheduleLocationLon { get; set; }
    }
}
