/*
 * Read-only screen for one mobile request schedule. OnCreate reads the int extra "ID", loads that
 * schedule through Routines, and copies its title, type name, date range, note and address into
 * five text views. Nothing here changes the schedule.
 */
using Android.OS;
using Android.App;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.ITables;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
    public class MobileRequestScheduleActivity : BaseActivity
    {
        IMobileRequestSchedule mobileRequestSchedule;

        TextView textViewScheduleTitle;
        TextView textViewScheduleType;
        TextView textViewScheduleDates;
        TextView textViewScheduleNote;
        TextView textViewScheduleAddress;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityMobileRequestSchedule);

            this.BaseInit(null, "Schedule");

            textViewScheduleTitle = FindViewById<TextView>(Resource.Id.textViewScheduleTitle);
            textViewScheduleType = FindViewById<TextView>(Resource.Id.textViewScheduleType);
            textViewScheduleDates = FindViewById<TextView>(Resource.Id.textViewScheduleDates);
            textViewScheduleNote = FindViewById<TextView>(Resource.Id.textViewScheduleNote);
            textViewScheduleAddress = FindViewById<TextView>(Resource.Id.textViewScheduleAddress);

            // The caller must put the schedule id in the "ID" extra; without it 0 is used, and the
            // lookup result is read with no null check, so the id has to match a stored schedule.
            this.mobileRequestSchedule = Routines.GetMobileRequestSchedule(this.Intent.GetIntExtra("ID", 0));

            this.textViewScheduleTitle.Text = this.mobileRequestSchedule.ScheduleTitle;
            this.textViewScheduleType.Text = this.mobileRequestSchedule.ScheduleTypeName;
            this.textViewScheduleDates.Text = this.mobileRequestSchedule.DateRangeText;
            this.textViewScheduleNote.Text = this.mobileRequestSchedule.ScheduleNote;
            this.textViewScheduleAddress.Text = this.mobileRequestSchedule.LocationAddress;
        }
    }
}
