using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An error with its title and message, by resource key and as text.
    /// </summary>
    public class ErrorModel
    {
        public ErrorModel(string titleKey, string messageKey, ErrorType errorType)
        {
            TitleKey = titleKey;
            MessageKey = messageKey;
            ErrorType = errorType;
        }

        public ErrorType ErrorType { get; set; }
        public string TitleKey { get; set; }
        public string TitleValue { get; set; }
        public string MessageKey { get; set; }
        public string MessageValue { get; set; }
    }
}
