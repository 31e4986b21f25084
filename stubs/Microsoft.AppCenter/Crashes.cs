// Stand-in for the Microsoft.AppCenter package, which no registry here serves: crash reporting keeps the errors the
// app reports in memory, where the host program or a test can read them; nothing leaves the machine.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        static readonly List<Exception> errors = new List<Exception>();

        public static event Action<Exception> ErrorTracked;

        /// <summary>The errors reported so far, oldest first.</summary>
        public static IReadOnlyList<Exception> Errors
        {
            get { lock (errors) return errors.ToArray(); }
        }

        public static void TrackError(Exception exception)
        {
            lock (errors) errors.Add(exception);
            ErrorTracked?.Invoke(exception);
        }
    }
}
