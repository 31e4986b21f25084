using System;
using Microsoft.AppCenter.Crashes;

namespace Quabevik.MelnoRia.Services.Helpers
{
    /// <summary>
    /// Reports exceptions the app handled to App Center crash reporting.
    /// </summary>
    public class GoAppCenter
    {
        private static GoAppCenter _instance;

        public static GoAppCenter Instance => _instance ?? (_instance = new GoAppCenter());

        public virtual void SendException(Exception exception)
        {
            GoLog.Print(exception?.ToString());
            Crashes.TrackError(exception);
        }
    }
}
