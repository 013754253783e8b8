// Stands in for an Android device: starts an app as Android does, keeps its activity stack, runs its one
// UI thread, and shows the top screen as text and takes a person's commands one line at a time.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
    public class DeviceException : Exception
    {
        public DeviceException(string message) : base(message) { }
    }

    public sealed class Device
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        private readonly Assembly app;
        private readonly Dictionary<string, Dictionary<string, int>> resources = new Dictionary<string, Dictionary<string, int>>();
        private readonly List<Activity> stack = new List<Activity>();
        private readonly List<string> messages = new List<string>();
        private readonly UiThread ui = new UiThread();
        private Dialog dialog;
        private string picture;

        public static Device Current { get; private set; }

        public Xamarin.Essentials.Location Gps { get; private set; }

        public Device(Assembly app)
        {
            this.app = app;
            Type resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            foreach (Type kind in resource.GetNestedTypes())
                resources[kind.Name] = kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)).ToDictionary(f => f.Name, f => (int)f.GetValue(null));
            Current = this;
        }

        public Activity Top => stack.LastOrDefault();

        // Android starts the process's Application, then the activity marked MainLauncher.
        public string Start()
        {
            Run(() =>
            {
                Type applicationType = app.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
                var application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                Type launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                StartActivity(application, new Intent(application, launcher));
            });
            return Screen();
        }

        public string Do(string command)
        {
            string[] words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string verb = words.Length > 0 ? words[0].ToLowerInvariant() : "";
            string rest = words.Length > 1 ? words[1].Trim() : "";
            Run(() => Perform(verb, rest));
            return Screen();
        }

        private void Perform(string verb, string rest)
        {
            switch (verb)
            {
                case "":
                case "screen":
                    break;
                case "tap":
                case "tick":
                    Tap(FindView(rest));
                    break;
                case "type":
                    {
                        (string target, string text) = SplitTarget(rest);
                        var edit = FindView(target) as EditText ?? throw new DeviceException(target + " is not a text field");
                        edit.Text = text;
                        Top.CurrentFocus = edit;
                        break;
                    }
                case "choose":
                    {
                        (string target, string item) = SplitTarget(rest);
                        var spinner = FindView(target) as Spinner ?? throw new DeviceException(target + " is not a spinner");
                        int position = spinner.Adapter?.Items.IndexOf(item) ?? -1;
                        if (position < 0)
                            throw new DeviceException("the spinner has no item " + item);
                        spinner.SetSelection(position);
                        break;
                    }
                case "menu":
                    {
                        Activity top = TopOrThrow();
                        MenuItem item = top.Menu?.Items.FirstOrDefault(i => string.Equals(i.Title, rest, StringComparison.OrdinalIgnoreCase)) ?? throw new DeviceException("the menu has no item " + rest);
                        top.OnOptionsItemSelected(item);
                        break;
                    }
                case "press":
                    {
                        var alert = dialog as AlertDialog ?? throw new DeviceException("no dialog is open");
                        var button = alert.Buttons.FirstOrDefault(b => string.Equals(b.Text, rest, StringComparison.OrdinalIgnoreCase));
                        if (button.Text == null)
                            throw new DeviceException("the dialog has no button " + rest);
                        DismissDialog(alert);
                        button.Handler?.Invoke(alert, new DialogClickEventArgs(button.Which));
                        break;
                    }
                case "date":
                    {
                        var picker = dialog as DatePickerDialog ?? throw new DeviceException("no date picker is open");
                        DateTime date = DateTime.ParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        DismissDialog(picker);
                        picker.Listener.OnDateSet(new DatePicker(picker.Context), date.Year, date.Month - 1, date.Day);
                        break;
                    }
                case "time":
                    {
                        var picker = dialog as TimePickerDialog ?? throw new DeviceException("no time picker is open");
                        TimeSpan time = TimeSpan.ParseExact(rest, "hh\\:mm", CultureInfo.InvariantCulture);
                        DismissDialog(picker);
                        picker.Listener.OnTimeSet(new TimePicker(picker.Context), time.Hours, time.Minutes);
                        break;
                    }
                case "camera":
                    picture = System.IO.File.Exists(rest) ? rest : throw new DeviceException("no picture file " + rest);
                    break;
                case "gps":
                    {
                        double[] at = rest.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                        Gps = new Xamarin.Essentials.Location(at[0], at[1]);
                        break;
                    }
                case "draw":
                    {
                        (string target, string points) = SplitTarget(rest);
                        View view = FindView(target);
                        float[][] stroke = points.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray()).ToArray();
                        for (int i = 0; i < stroke.Length; i++)
                            view.OnTouchEvent(new MotionEvent(i == 0 ? MotionEventActions.Down : i == stroke.Length - 1 ? MotionEventActions.Up : MotionEventActions.Move, stroke[i][0], stroke[i][1]));
                        break;
                    }
                case "back":
                    if (dialog != null)
                        DismissDialog(dialog);
                    else
                        TopOrThrow().OnBackPressed();
                    break;
                default:
                    throw new DeviceException("unknown command " + verb);
            }
        }

        // ---- what the platform asks of the device ----

        internal void StartActivity(Context from, Intent intent)
        {
            // An intent without a component is only recorded as a message, whereas Android would
            // resolve it to a matching activity, possibly one of another app.
            if (intent.Component == null)
            {
                messages.Add($"started outside the app: action={intent.Action} data={intent.Data} package={intent.Package}");
                return;
            }
            // The new activity is created and its OnCreate runs inside this call, before the
            // caller's next statement, whereas Android starts it only after the caller's current
            // work on the UI thread returns.
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            stack.Add(activity);
            activity.PerformCreate();
        }

        /// <summary>
        /// Only removes the activity from the stack, so no pause, stop or destroy callback runs, as
        /// it would on Android.
        /// </summary>
        internal void Finish(Activity activity) => stack.Remove(activity);

        internal void ShowToast(string text) => messages.Add("toast: " + text);

        internal void ShowDialog(Dialog shown) => dialog = shown;

        internal void DismissDialog(Dialog dismissed)
        {
            if (dialog == dismissed)
                dialog = null;
        }

        internal string TakePicture()
        {
            string taken = picture;
            picture = null;
            return taken;
        }

        internal View Inflate(int resource, Context context)
        {
            XElement root = Load("Layout", "layout", resource);
            return CreateView(root, context);
        }

        internal void InflateMenu(int resource, Menu menu)
        {
            XElement root = Load("Menu", "menu", resource);
            if (root.Name.LocalName != "menu")
                throw new InvalidOperationException("Expecting menu, got " + root.Name.LocalName);
            // Only the id and title of each item are read, whereas Android also reads attributes
            // such as icons and where the item is shown.
            foreach (XElement item in root.Elements("item"))
                menu.Items.Add(new MenuItem { ItemId = IdOf((string)item.Attribute(android + "id")), Title = (string)item.Attribute(android + "title") });
        }

        // ---- the UI thread ----

        private void Run(Action action)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                action();
                Settle();
                // an activity that comes back on top is restarted, as Android does
                while (Top is Activity top && top.Stopped)
                {
                    top.Stopped = false;
                    // Only OnRestart is called here, whereas Android follows it with onStart and
                    // onResume.
                    top.PerformRestart();
                    Settle();
                }
                // Activities below the top are marked stopped without any callback, whereas
                // Android calls onPause and onStop on them.
                foreach (Activity below in stack.Take(stack.Count - 1))
                    below.Stopped = true;
                if (Top is Activity shown && shown.Menu == null)
                {
                    shown.Menu = new Menu();
                    shown.OnCreateOptionsMenu(shown.Menu);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        // Runs posted work and lays out until no work is queued or outstanding.
        private void Settle() => ui.Settle(() => Top?.Content != null && Views(Top.Content).OfType<Spinner>().ToList().Any(s => s.ReportSelection()));

        private sealed class UiThread : SynchronizationContext
        {
            private readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
            private int outstanding;

            public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));
            public override void Send(SendOrPostCallback d, object state) => d(state);
            public override void OperationStarted() => Interlocked.Increment(ref outstanding);
            public override void OperationCompleted() => Interlocked.Decrement(ref outstanding);
            public override SynchronizationContext CreateCopy() => this;

            public void Settle(Func<bool> layout)
            {
                DateTime deadline = DateTime.UtcNow.AddMinutes(2);
                while (true)
                {
                    if (queue.TryTake(out var work))
                        work.Item1(work.Item2);
                    else if (layout())
                        continue;
                    else if (Volatile.Read(ref outstanding) <= 0 && queue.Count == 0)
                        return;
                    else if (queue.TryTake(out work, 50))
                        work.Item1(work.Item2);
                    else if (DateTime.UtcNow > deadline)
                        throw new TimeoutException("the app's background work did not finish");
                }
            }
        }

        // ---- finding and using views ----

        private Activity TopOrThrow() => Top ?? throw new DeviceException("the app is closed");

        private static (string, string) SplitTarget(string rest)
        {
            string[] parts = rest.Split(' ', 2);
            return (parts[0], parts.Length > 1 ? parts[1] : "");
        }

        private static IEnumerable<View> Views(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            foreach (View child in view.Children)
                foreach (View v in Views(child))
                    yield return v;
        }

        // "#id", "#id:n" (the n-th view with that id) or the text a view shows
        private View FindView(string target)
        {
            List<View> views = Views(TopOrThrow().Content).ToList();
            if (target.StartsWith("#"))
            {
                string[] parts = target.Substring(1).Split(':');
                int index = parts.Length > 1 ? int.Parse(parts[1]) : 1;
                List<View> found = views.Where(v => NameOf("Id", v.Id) == parts[0]).ToList();
                return index <= found.Count ? found[index - 1] : throw new DeviceException("no view " + target);
            }
            return views.OfType<TextView>().FirstOrDefault(v => v.Text == target)
                ?? views.OfType<TextView>().Where(v => v.Text.Contains(target, StringComparison.OrdinalIgnoreCase)).OrderBy(v => Taps(v) ? 0 : 1).FirstOrDefault()
                ?? throw new DeviceException("no view shows " + target);
        }

        private static bool Taps(View view) => view is CompoundButton || ClickTarget(view) != null;

        // the innermost view, this one or an ancestor, that takes clicks
        private static View ClickTarget(View view)
        {
            for (View v = view; v != null; v = v.Parent)
                if (v.Clickable)
                    return v;
            return null;
        }

        // A tap reaches the innermost view that takes clicks.
        private static void Tap(View view)
        {
            if (view is CompoundButton compound)
            {
                if (compound is RadioButton && compound.Parent is RadioGroup group)
                    foreach (RadioButton other in group.Children.OfType<RadioButton>())
                        other.Checked = false;
                compound.Checked = compound is RadioButton || !compound.Checked;
            }
            if (ClickTarget(view) is View target)
            {
                // Android ignores a tap on a disabled view, whereas this throws.
                if (!target.Enabled)
                    throw new DeviceException("the view is not enabled");
                target.RaiseClick();
            }
        }

        // ---- resources ----

        private string NameOf(string kind, int id) => resources.TryGetValue(kind, out var names) ? names.FirstOrDefault(n => n.Value == id).Key : null;

        private int IdOf(string reference) => reference == null ? -1 : resources["Id"][reference.Substring(reference.IndexOf('/') + 1)];

        private XElement Load(string kind, string folder, int resource)
        {
            string name = NameOf(kind, resource) ?? throw new InvalidOperationException($"Resource ID #0x{resource:x} is not a {folder} resource");
            // Layouts and menus are read as plain XML from the app assembly's embedded resources
            // named folder/name.xml, not from compiled Android resources.
            using (var stream = app.GetManifestResourceStream(folder + "/" + name + ".xml") ?? throw new InvalidOperationException($"no {folder} file {name}.xml"))
                return XDocument.Load(stream).Root;
        }

        private View CreateView(XElement element, Context context)
        {
            string typeName = element.Name.LocalName;
            Type type = typeName.Contains('.') ? app.GetType(typeName) : typeof(View).Assembly.GetType("Android.Widget." + typeName) ?? typeof(View).Assembly.GetType("Android.Views." + typeName);
            if (type == null)
                throw new InvalidOperationException("Error inflating class " + typeName);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }) != null
                ? Activator.CreateInstance(type, context, null)
                : Activator.CreateInstance(type, context));
            // Only the id, visibility and text attributes of a layout element are applied, whereas
            // Android's inflater applies every attribute the view supports.
            view.Id = IdOf((string)element.Attribute(android + "id"));
            if (element.Attribute(android + "visibility") is XAttribute visibility)
                view.Visibility = Enum.Parse<ViewStates>(visibility.Value, true);
            if (view is TextView text)
                text.Text = (string)element.Attribute(android + "text");
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(CreateView(child, context));
            return view;
        }

        // ---- the screen ----

        public string Screen()
        {
            var screen = new StringBuilder();
            Activity top = Top;
            if (top == null)
                screen.AppendLine("(the app is closed)");
            else
            {
                screen.AppendLine("== " + (top.ActionBar?.Title ?? top.GetType().Name) + " ==");
                if (top.Menu != null && top.Menu.Items.Count > 0)
                    screen.AppendLine("menu: " + string.Join(" | ", top.Menu.Items.Select(i => i.Title)));
                if (top.Content != null)
                    Show(top.Content, "", screen);
            }
            foreach (string message in messages)
                screen.AppendLine(message);
            messages.Clear();
            switch (dialog)
            {
                case DatePickerDialog date:
                    screen.AppendLine("date picker: " + date.Shown.ToString("yyyy-MM-dd"));
                    break;
                case TimePickerDialog time:
                    screen.AppendLine("time picker: " + time.Shown.ToString("hh\\:mm"));
                    break;
                case AlertDialog alert:
                    screen.AppendLine($"dialog: {alert.Title}: {alert.Message} " + string.Join(" ", alert.Buttons.Select(b => "[" + b.Text + "]")));
                    break;
            }
            return screen.ToString();
        }

        private void Show(View view, string indent, StringBuilder screen)
        {
            if (view.Visibility != ViewStates.Visible || view is Toolbar)
                return;
            string id = NameOf("Id", view.Id) is string name ? "#" + name : "";
            string line;
            switch (view)
            {
                case CheckBox box:
                    line = $"checkbox{id} " + (box.Checked ? "[x]" : "[ ]") + $" \"{box.Text}\"";
                    break;
                case RadioButton radio:
                    line = $"radio{id} " + (radio.Checked ? "(o)" : "( )") + $" \"{radio.Text}\"";
                    break;
                case EditText edit:
                    line = $"edit{id} \"{edit.Text}\"";
                    break;
                case Button button:
                    line = $"button{id} \"{button.Text}\"" + (button.Enabled ? "" : " (disabled)");
                    break;
                case TextView text:
                    line = text.Text.Length == 0 ? null : $"text{id} \"{text.Text}\"";
                    break;
                case Spinner spinner:
                    line = $"spinner{id}: " + string.Join(" | ", (spinner.Adapter?.Items ?? new List<string>()).Select((s, i) => i == spinner.SelectedItemPosition ? "*" + s + "*" : s));
                    break;
                case ImageView image:
                    line = $"image{id} " + (image.Bitmap == null ? "(none)" : image.Bitmap.Width + "x" + image.Bitmap.Height);
                    break;
                case ProgressBar _:
                    line = $"progress{id} (working...)";
                    break;
                case ViewGroup group:
                    line = group.Background != null || group.Clickable ? $"tile{id}" : null;
                    break;
                default:
                    line = view.GetType().Name + id;
                    break;
            }
            if (line != null)
            {
                if (view is TextView tv && tv.TextColor != null)
                    line += " fg=" + tv.TextColor;
                if (view.Background != null)
                    line += " bg=" + view.Background;
                screen.AppendLine(indent + line);
                if (view is ViewGroup)
                    indent += "  ";
            }
            foreach (View child in view.Children)
                Show(child, indent, screen);
        }
    }
}
