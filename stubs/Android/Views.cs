// Stands in for Android.Views and Android.Widget: views that hold what the app sets, for the device to show and tap.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2 }

    public class MotionEvent
    {
        private readonly float x, y;
        internal MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
        public MotionEventActions Action { get; }
        public float GetX() => x;
        public float GetY() => y;
    }

    public class View
    {
        private sealed class Token : Android.OS.IBinder { }
        private static readonly Token windowToken = new Token();

        public View(Context context) { Context = context; }
        // the device sets the layout's attributes (id, visibility, text) itself
        public View(Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public object Tag { get; set; }
        public ViewStates Visibility { get; set; } = ViewStates.Visible;
        public bool Enabled { get; set; } = true;
        public ViewGroup Parent { get; internal set; }
        public Android.OS.IBinder WindowToken => windowToken;

        // every view is laid out at the device's screen width
        public int Width => 480;
        /// <summary>
        /// Width and height are fixed here; on Android they come from measuring and layout and stay
        /// 0 until the view has been laid out.
        /// </summary>
        public int Height => 240;

        public event EventHandler Click;
        internal bool Clickable => Click != null;
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);

        internal Color? Background { get; private set; }
        public void SetBackgroundColor(Color color) { Background = color; }

        /// <summary>
        /// Does nothing in this stub; on Android it schedules a redraw, which calls OnDraw again.
        /// </summary>
        public void Invalidate() { }
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        protected virtual void OnDraw(Canvas canvas) { }

        public T FindViewById<T>(int id) where T : View => (T)Find(v => v.Id == id);
        public View FindViewWithTag(object tag) => Find(v => Equals(v.Tag, tag));

        internal virtual IEnumerable<View> Children => Array.Empty<View>();

        internal View Find(Predicate<View> match)
        {
            if (match(this))
                return this;
            foreach (View child in Children)
                if (child.Find(match) is View found)
                    return found;
            return null;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }

        internal override IEnumerable<View> Children => children;

        public void AddView(View child) { child.Parent = this; children.Add(child); }
        public void RemoveAllViews() => children.Clear();
    }

    public class LayoutInflater
    {
        private readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root)
        {
            View view = Device.Current.Inflate(resource, context);
            root?.AddView(view);
            return view;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu { }

    internal class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
    }

    internal class Menu : IMenu
    {
        public readonly List<MenuItem> Items = new List<MenuItem>();
    }

    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu) => Device.Current.InflateMenu(menuRes, (Menu)menu);
    }
}

namespace Android.Widget
{
    using System.Collections;
    using Android.Views;

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        private readonly string text;
        private Toast(string text) { this.text = text; }
        /// <summary>
        /// The context and duration are ignored; Show only passes the text to the device, while
        /// Android shows the toast on screen for a short or long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Device.Current.ShowToast(text);
    }

    public class TextView : View
    {
        private string text = "";
        public TextView(Context context) : base(context) { }

        public string Text { get => text; set => text = value ?? ""; }
        internal Color? TextColor { get; private set; }

        public void SetTextColor(Color color) { TextColor = color; }
        /// <summary>
        /// The unit and size are ignored here, so a size set by the app never reaches the screen
        /// text; Android changes the text size.
        /// </summary>
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) { }
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }

    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public bool Checked { get; set; }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }

    public class RadioButton : CompoundButton { public RadioButton(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }

    public class RadioGroup : LinearLayout { public RadioGroup(Context context) : base(context) { } }

    public class ScrollView : ViewGroup { public ScrollView(Context context) : base(context) { } }

    public class Toolbar : ViewGroup { public Toolbar(Context context) : base(context) { } }

    public class ProgressBar : View { public ProgressBar(Context context) : base(context) { } }

    public class DatePicker : View { public DatePicker(Context context) : base(context) { } }

    public class TimePicker : View { public TimePicker(Context context) : base(context) { } }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        internal Bitmap Bitmap { get; private set; }
        public void SetImageBitmap(Bitmap bm) { Bitmap = bm; }
    }

    public class ArrayAdapter
    {
        internal readonly List<string> Items = new List<string>();

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            foreach (object item in objects)
                Items.Add(item?.ToString());
        }

        public int Count => Items.Count;
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        private ArrayAdapter adapter;
        public Spinner(Context context) : base(context) { }

        public ArrayAdapter Adapter { get => adapter; set { adapter = value; SelectedItemPosition = 0; ReportedPosition = -1; } }
        public int SelectedItemPosition { get; private set; }
        internal int ReportedPosition { get; set; } = -1;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public void SetSelection(int position) { SelectedItemPosition = position; }

        // Android tells the listener of the selection on the layout pass after it changes.
        internal bool ReportSelection()
        {
            if (adapter == null || adapter.Count == 0 || SelectedItemPosition == ReportedPosition)
                return false;
            ReportedPosition = SelectedItemPosition;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(SelectedItemPosition));
            return true;
        }
    }
}
