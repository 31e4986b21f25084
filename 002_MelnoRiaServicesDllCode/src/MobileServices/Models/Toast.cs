using System;
using System.Collections.Generic;
using Plugin.Toasts;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A toast to show: type, title, text and how long it stays.
    /// </summary>
    public class Toast
    {
        public ToastNotificationType Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Seconds the toast stays.
        /// </summary>
        public double Duration { get; set; } = 3;

        /// <summary>
        /// The error toast of a failed result: its error code as title and its message as text.
        /// </summary>
        public static Toast GenerateStandardErrorToast(Result errorCodeResult)
        {
            return new Toast { Type = ToastNotificationType.Error, Title = errorCodeResult?.ErrorCode, Description = errorCodeResult?.ErrorMessage };
        }
    }
}
