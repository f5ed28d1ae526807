/*
 * Gets one position fix as a Task: a single listener is registered with every enabled provider.
 * Its TaskCompletionSource is settled by a cached location, the first live update or the timeout,
 * whichever comes first. Once the task ends in any way, the listener is removed from the manager.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using XLabs.Platform.Services.Geolocation;

namespace Mirolor.XPlatforms.Droid.Services
{
    /// <summary>
    /// The device's position from Android's location providers (GPS, then network): a fix known
    /// already answers at once, otherwise the first update of any enabled provider does.
    /// </summary>
    public class GeolocatorService : IGeolocator
    {
        static readonly string[] providers = { LocationManager.GpsProvider, LocationManager.NetworkProvider };

        LocationManager Manager
        {
            get { return (LocationManager)Application.Context.GetSystemService(Context.LocationService); }
        }

        public bool IsGeolocationEnabled
        {
            get { return providers.Any(p => Manager.IsProviderEnabled(p)); }
        }

        public Task<Position> GetPositionAsync(int timeout, bool includeHeading = false)
        {
            var manager = Manager;
            var listener = new SingleListener();
            var enabled = providers.Where(p => manager.IsProviderEnabled(p)).ToList();
            foreach (var provider in enabled)
                manager.RequestLocationUpdates(provider, 0, 0, listener);

            // Providers are asked in array order, so a cached GPS fix wins over a cached network
            // one.
            var known = enabled.Select(p => manager.GetLastKnownLocation(p)).FirstOrDefault(l => l != null);
            // With no enabled provider, the task is cancelled at once instead of waiting for the
            // timeout.
            if (known != null)
                listener.OnLocationChanged(known);
            else if (enabled.Count == 0)
                listener.Completion.TrySetCanceled();

            // The timeout is in milliseconds; cancelling does nothing once a fix has completed the
            // task.
            Task.Delay(timeout).ContinueWith(t => listener.Completion.TrySetCanceled());
            listener.Completion.Task.ContinueWith(t => manager.RemoveUpdates(listener));
            return listener.Completion.Task;
        }

        class SingleListener : Java.Lang.Object, ILocationListener
        {
            public readonly TaskCompletionSource<Position> Completion = new TaskCompletionSource<Position>();

            public void OnLocationChanged(Location location)
            {
                // TrySetResult is used because several providers and the cached fix may all
                // report; only the first counts.
                Completion.TrySetResult(new Position
                {
                    Latitude = location.Latitude,
                    Longitude = location.Longitude,
                    Accuracy = location.Accuracy,
                    Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(location.Time)
                });
            }
        }
    }
}
