using System;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Check-in stopped for a passenger whose check-in requirements are not met.
    /// </summary>
    public class PassengerCheckinException : Exception
    {
        public PassengerCheckinException(string message, object requirement) : base(message)
        {
            Requirement = requirement;
        }

        /// <summary>
        /// The passenger's check-in requirement that failed.
        /// </summary>
        public object Requirement { get; }
    }
}
