using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Utilities
{
    /// <summary>
    /// Carries the member event (e.g. "Login_Successful") to listeners.
    /// </summary>
    public class MemberChangeEventArgs : EventArgs
    {
        public virtual string EventType { get; set; }

        public MemberChangeEventArgs(string eventType)
        {
            EventType = eventType;
        }
    }
}
