// Stands in for Android (Mono.Android): the small platform types the app's code calls.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
}

namespace Android.OS
{
    public class Bundle { }

    public interface IBinder { }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public interface IAttributeSet { }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string uriString;
        private Uri(string uriString) { this.uriString = uriString; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => uriString;
    }
}

// namespaces the app's files import; each holds the one type that makes it a namespace
namespace Android.Database
{
    public interface ICursor { }
}

namespace Android.Provider
{
    public static class MediaStore { }
}

namespace Android.Locations
{
    public class Location { }
}

namespace Android.Content
{
    public class Context
    {
        public const string InputMethodService = "input_method";

        /// <summary>
        /// Only the input-method name gets a service in this stub, so any other name gives null; on
        /// Android other names such as the location service also return their managers.
        /// </summary>
        public virtual object GetSystemService(string name) =>
            name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        internal readonly Type Component;
        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
        public string Package { get; private set; }

        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager
    {
        /// <summary>
        /// Always returns true here and hides nothing; on Android the call asks the input method to
        /// hide the keyboard and can return false.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Java.Lang
{
    public class Runtime
    {
        private static readonly Runtime runtime = new Runtime();
        public static Runtime GetRuntime() => runtime;

        // The phone's /system/bin programs are this machine's programs of the same name.
        public Process Exec(string command)
        {
            string[] parts = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string program = System.IO.File.Exists(parts[0]) ? parts[0] : System.IO.Path.GetFileName(parts[0]);
            var info = new System.Diagnostics.ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true };
            for (int i = 1; i < parts.Length; i++)
                info.ArgumentList.Add(parts[i]);
            return new Process(System.Diagnostics.Process.Start(info));
        }
    }

    public class Process
    {
        private readonly System.Diagnostics.Process process;
        internal Process(System.Diagnostics.Process process) { this.process = process; }

        /// <summary>
        /// Unlike Java's waitFor, this reads both output streams to the end and drops them before
        /// waiting, so nothing the command printed can be read afterwards.
        /// </summary>
        public int WaitFor()
        {
            process.StandardOutput.ReadToEnd();
            process.StandardError.ReadToEnd();
            process.WaitForExit();
            return process.ExitCode;
        }

        // closes the process's streams and lets it go
        public void Destroy()
        {
            process.StandardOutput.Dispose();
            process.StandardError.Dispose();
            process.Dispose();
        }
    }
}
