// Stands in for Android.App: applications, activities, dialogs and the date and time pickers, run by the device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
    }

    public class Application : Context
    {
        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
        public virtual void OnCreate() { }
    }

    public class ActionBar
    {
        public string Title { get; set; }
    }

    public class Activity : Context
    {
        internal View Content;
        internal Menu Menu;
        internal bool Stopped;

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; private set; }
        public View CurrentFocus { get; internal set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public MenuInflater MenuInflater => new MenuInflater();
        /// <summary>
        /// Returns a new manager on each read, whereas Android gives an activity one manager for
        /// its whole life.
        /// </summary>
        public FragmentManager FragmentManager => new FragmentManager(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnRestart() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();

        internal void PerformCreate() => OnCreate(null);
        internal void PerformRestart() => OnRestart();

        public void SetContentView(int layoutResID) { Content = LayoutInflater.Inflate(layoutResID, null); }
        public T FindViewById<T>(int id) where T : View => Content == null ? null : Content.FindViewById<T>(id);
        public void SetActionBar(Toolbar toolbar) { ActionBar = toolbar == null ? null : new ActionBar(); }

        public void StartActivity(Intent intent) => Device.Current.StartActivity(this, intent);
        public void Finish() => Device.Current.Finish(this);
    }

    public class Dialog
    {
        public void Show() => Device.Current.ShowDialog(this);
        public void Dismiss() => Device.Current.DismissDialog(this);
    }

    public class AlertDialog : Dialog
    {
        internal string Title, Message;
        internal readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler, int Which)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>, int)>();

        public class Builder
        {
            private readonly AlertDialog dialog = new AlertDialog();
            public Builder(Context context) { }

            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add((text, handler, -1)); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add((text, handler, -2)); return this; }
            /// <summary>
            /// Each call returns the same dialog, whereas Android's builder creates a new dialog on
            /// every Create.
            /// </summary>
            public AlertDialog Create() => dialog;
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        internal readonly Context Context;
        internal readonly IOnDateSetListener Listener;
        internal readonly DateTime Shown;

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        // month counts from 0, as Android's does
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth)
        {
            Context = context;
            Listener = listener;
            Shown = new DateTime(year, month + 1, dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        internal readonly Context Context;
        internal readonly IOnTimeSetListener Listener;
        internal readonly TimeSpan Shown;

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }

        /// <summary>
        /// The is24HourView argument is ignored here, whereas Android uses it to choose between a
        /// 24-hour and an AM/PM clock.
        /// </summary>
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView)
        {
            Context = context;
            Listener = listener;
            Shown = new TimeSpan(hourOfDay, minute, 0);
        }
    }

    public class FragmentManager
    {
        internal readonly Activity Activity;
        internal FragmentManager(Activity activity) { Activity = activity; }
    }

    public class Fragment
    {
        public Activity Activity { get; internal set; }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog();

        /// <summary>
        /// The tag is ignored, and the dialog is built with a null saved state and shown during
        /// this call, whereas Android adds the fragment through a transaction and creates its
        /// dialog later.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            OnCreateDialog(null).Show();
        }
    }
}
