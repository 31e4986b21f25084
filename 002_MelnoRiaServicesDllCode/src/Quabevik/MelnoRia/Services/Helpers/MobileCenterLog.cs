using System.Diagnostics;

namespace Quabevik.MelnoRia.Services.Helpers
{
    /// <summary>
    /// The app's diagnostic log: tagged messages and named events with a value.
    /// </summary>
    public static class MobileCenterLog
    {
        public static void Info(string tag, string message)
        {
            Debug.WriteLine($"[{tag}] {message}");
        }

        public static void TrackEvent(string name, string value)
        {
            Debug.WriteLine($"[event] {name}{value}");
        }
    }
}
