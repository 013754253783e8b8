/*
 * Shows a 24-hour time picker opened on a given time, or on the current time, and passes the
 * chosen hour and minute to a callback, placed on the date of the given value or of today.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;

namespace TorvaVex.Code.Model
{
    public class TimePickerFragment : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        public static readonly string TAG = "X:" + typeof(TimePickerFragment).Name.ToUpper();

        private Action<DateTime> timeSelectedHandler = delegate { };
        private DateTime? currentValue;

        public static TimePickerFragment NewInstance(Action<DateTime> onTimeSelected, DateTime? currentValue)
        {
            return new TimePickerFragment { timeSelectedHandler = onTimeSelected, currentValue = currentValue };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime shown = currentValue ?? DateTime.Now;
            // The last argument asks for a 24-hour clock, and seconds of the shown value are
            // dropped.
            return new TimePickerDialog(Activity, this, shown.Hour, shown.Minute, true);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            // the time of day on the date the picker was given
            DateTime date = (currentValue ?? DateTime.Today).Date;
            // For a given value of 5 March 14:30 and a pick of 9:15, only the date part is kept,
            // so the result is 5 March 09:15.
            timeSelectedHandler(date.AddHours(hourOfDay).AddMinutes(minute));
        }
    }
}
