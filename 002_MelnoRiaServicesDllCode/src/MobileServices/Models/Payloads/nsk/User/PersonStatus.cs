using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// Status of a person account.
    /// </summary>
    public enum PersonStatus
    {
        Active
    }
}
