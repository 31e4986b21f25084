using System;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// The sort options to offer the user.
    /// </summary>
    public class SortingEventArgs : EventArgs
    {
        public SortingEventArgs(string[] actionSheetOptions)
        {
            ActionSheetOptions = actionSheetOptions;
        }

        public string[] ActionSheetOptions { get; }
    }
}
