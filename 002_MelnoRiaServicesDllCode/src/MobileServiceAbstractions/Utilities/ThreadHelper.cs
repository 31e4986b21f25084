using System;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Knows the main (UI) thread, which the app names at start.
    /// </summary>
    public static class ThreadHelper
    {
        private static int _mainThreadId;

        public static void Initialize(int mainThreadId)
        {
            _mainThreadId = mainThreadId;
        }

        public static bool IsOnMainThread => Environment.CurrentManagedThreadId == _mainThreadId;

        /// <summary>
        /// Logs which thread the named step runs on.
        /// </summary>
        public static void IsOnMainThreadLogger(string step)
        {
            Quabevik.MelnoRia.Services.Helpers.GoLog.Print($"{step}: {(IsOnMainThread ? "main thread" : "background thread")}");
        }
    }
}
