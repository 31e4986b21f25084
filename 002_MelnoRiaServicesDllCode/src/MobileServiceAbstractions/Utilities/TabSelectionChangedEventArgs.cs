using System;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Names the tab the user selected.
    /// </summary>
    public class TabSelectionChangedEventArgs : EventArgs
    {
        public TabSelectionChangedEventArgs(string tabSelection)
        {
            TabSelection = tabSelection;
        }

        public string TabSelection { get; }
    }
}
