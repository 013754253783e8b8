/*
 * Shows a date picker dialog opened on a given date, or on today when none is given, and passes
 * the chosen date to a callback as a DateTime at midnight.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;

namespace TorvaVex.Code.Model
{
    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();

        /// <summary>
        /// Starts as an empty delegate, so calling it before NewInstance sets it does nothing.
        /// </summary>
        private Action<DateTime> dateSelectedHandler = delegate { };
        private DateTime? currentValue;

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected, DateTime? currentValue)
        {
            return new DatePickerFragment { dateSelectedHandler = onDateSelected, currentValue = currentValue };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime shown = currentValue ?? DateTime.Today;
            // DatePickerDialog counts months from 0, so a date in March (Month 3) is passed as 2.
            return new DatePickerDialog(Activity, this, shown.Year, shown.Month - 1, shown.Day);
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // the picker counts months from 0
            dateSelectedHandler(new DateTime(year, monthOfYear + 1, dayOfMonth));
        }
    }
}
