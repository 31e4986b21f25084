// Stand-in for the Plugin.Geolocator package, which no registry here serves: the device's position is the one the host
// program sets in Fix; without one, location is off (no fix, IsGeolocationEnabled false).
using System;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool AllowsBackgroundUpdates { get; set; }
        bool IsGeolocationEnabled { get; }
        bool IsListening { get; }
        event EventHandler<PositionEventArgs> PositionChanged;
        Task<Position> GetPositionAsync(int timeoutMilliseconds);
        Task<bool> StartListeningAsync(int minimumTime, double minimumDistance);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new Geolocator();
    }

    public class Geolocator : IGeolocator
    {
        Position fix;

        public double DesiredAccuracy { get; set; }
        public bool AllowsBackgroundUpdates { get; set; }
        public bool IsListening { get; private set; }
        public bool IsGeolocationEnabled => fix != null;

        public event EventHandler<PositionEventArgs> PositionChanged;

        /// <summary>The device's position, set by the host; null while location is off. A new one reaches the listeners.</summary>
        public Position Fix
        {
            get => fix;
            set
            {
                fix = value;
                if (IsListening && value != null)
                    PositionChanged?.Invoke(this, new PositionEventArgs(value));
            }
        }

        public Task<Position> GetPositionAsync(int timeoutMilliseconds)
        {
            var position = fix;
            if (position == null)
                return Task.FromException<Position>(new InvalidOperationException("Location is off: no position."));
            return Task.FromResult(position);
        }

        /// <summary>A listener gets the current fix at once, then each new one.</summary>
        public Task<bool> StartListeningAsync(int minimumTime, double minimumDistance)
        {
            IsListening = true;
            if (fix != null)
                PositionChanged?.Invoke(this, new PositionEventArgs(fix));
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }
    }
}
