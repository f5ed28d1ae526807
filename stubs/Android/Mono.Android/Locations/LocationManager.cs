// Stand-in for the Android host: android.location.LocationManager. The device's position is what
// the host gives it: SetTestProviderLocation (as a test provider does on a device), or at start
// the POSTOP_LOCATION setting ("latitude,longitude"). A fix is kept as the provider's last known
// location and handed to the listeners registered for that provider.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Runtime;

namespace Android.Locations
{
    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal static readonly LocationManager Shared = new LocationManager();

        readonly object sync = new object();
        readonly Dictionary<string, Location> lastKnown = new Dictionary<string, Location>();
        readonly HashSet<string> enabled = new HashSet<string> { GpsProvider, NetworkProvider };
        readonly List<KeyValuePair<string, ILocationListener>> listeners = new List<KeyValuePair<string, ILocationListener>>();

        LocationManager()
        {
            var setting = (System.Environment.GetEnvironmentVariable("POSTOP_LOCATION") ?? string.Empty).Split(',');
            double lat, lon;
            if (setting.Length == 2 && double.TryParse(setting[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                && double.TryParse(setting[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
                lastKnown[GpsProvider] = new Location(GpsProvider) { Latitude = lat, Longitude = lon, Accuracy = 10, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
        }

        public bool IsProviderEnabled(string provider)
        {
            lock (sync)
                return enabled.Contains(provider);
        }

        public Location GetLastKnownLocation(string provider)
        {
            Location location;
            lock (sync)
                return lastKnown.TryGetValue(provider, out location) ? location : null;
        }

        /// <summary>
        /// minTime and minDistance are ignored, and a listener registered twice is kept and called
        /// twice, where Android replaces the earlier request.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (sync)
                listeners.Add(new KeyValuePair<string, ILocationListener>(provider, listener));
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (sync)
                listeners.RemoveAll(l => l.Value == listener);
        }

        public void SetTestProviderEnabled(string provider, bool isEnabled)
        {
            lock (sync)
            {
                if (isEnabled)
                    enabled.Add(provider);
                else
                    enabled.Remove(provider);
            }
        }

        public void SetTestProviderLocation(string provider, Location location)
        {
            List<ILocationListener> targets;
            lock (sync)
            {
                lastKnown[provider] = location;
                targets = listeners.Where(l => l.Key == provider).Select(l => l.Value).ToList();
            }
            // Listeners run on the thread that calls this method, not on the looper they
            // registered from as on Android.
            foreach (var listener in targets)
                listener.OnLocationChanged(location);
        }
    }
}
