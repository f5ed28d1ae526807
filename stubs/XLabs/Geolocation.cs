// Stand-in for XLabs.Platform (not served): the geolocation contract. The platform's
// implementation (GeolocatorService in 009) reads the device's location provider.
using System;
using System.Threading.Tasks;

namespace XLabs.Platform.Services.Geolocation
{
    public class Position
    {
        public DateTimeOffset Timestamp { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// In metres.
        /// </summary>
        public double Accuracy { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; private set; }
    }

    public interface IGeolocator
    {
        bool IsGeolocationEnabled { get; }

        /// <summary>
        /// The device's position; the task is cancelled when no fix comes within timeout
        /// milliseconds.
        /// </summary>
        Task<Position> GetPositionAsync(int timeout, bool includeHeading = false);
    }
}
