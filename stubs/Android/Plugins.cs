// Stands in for Xamarin.Essentials, Xam.Plugin.Media and Plugin.CurrentActivity: the calls the app makes,
// answered by the device (its GPS fix and the picture its camera is given).
using System;
using System.IO;
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
    }

    public class Location
    {
        public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public enum GeolocationAccuracy { Default = 0, Lowest = 1, Low = 2, Medium = 3, High = 4, Best = 5 }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy) { DesiredAccuracy = accuracy; }
        public GeolocationAccuracy DesiredAccuracy { get; set; }
    }

    // Without a fix the device has no last known location and a request times out with none.
    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync() => Task.Run(() => Device.Current.Gps);
        /// <summary>
        /// The requested accuracy is ignored here; Xamarin.Essentials uses it for the platform's
        /// location request.
        /// </summary>
        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.Run(() => Device.Current.Gps);
    }

    public class FeatureNotSupportedException : NotSupportedException { }

    public class PermissionException : UnauthorizedAccessException { }
}

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions { }

    public class MediaFile : IDisposable
    {
        private readonly string path;
        internal MediaFile(string path) { this.path = path; }
        public Stream GetStream() => File.OpenRead(path);
        public void Dispose() { }   // it keeps nothing open: each stream it gives is the caller's to close
    }

    public interface IMedia
    {
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}

namespace Plugin.Media
{
    using Plugin.Media.Abstractions;

    public static class CrossMedia
    {
        public static IMedia Current { get; } = new Camera();

        // The camera takes the picture the device was given; with none the user backed out of the camera.
        private class Camera : IMedia
        {
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) =>
                Task.Run(() => Device.Current.TakePicture() is string path ? new MediaFile(path) : null);
        }
    }
}

namespace Plugin.CurrentActivity
{
    public class CurrentActivity
    {
        public void Init(Android.App.Application application) { }
    }

    public static class CrossCurrentActivity
    {
        public static CurrentActivity Current { get; } = new CurrentActivity();
    }
}
