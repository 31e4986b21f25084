namespace Quabevik.MelnoRia.Services.GoConstants
{
    /// <summary>
    /// Constants of the airline's app.
    /// </summary>
    public static class GoConstants
    {
        /// <summary>
        /// Tag of the app's log messages.
        /// </summary>
        public const string AppCenterTag = "MelnoRia";
    }
}
