/*
 * Plain data contract for a passenger type: its code and name, an age range from MinimumAge to
 * MaximumAge, flags for allowed, inactive and non-adult status, and created and modified agent and
 * date fields.
 */
using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IPaxTypeViewModel
    {
        bool Allowed { get; set; }
        int CreatedAgentID { get; set; }
        DateTime CreatedDate { get; set; }
        bool InActive { get; set; }
        int MaximumAge { get; set; }
        int MinimumAge { get; set; }
        int ModifiedAgentID { get; set; }
        DateTime ModifiedDate { get; set; }
        string Name { get; set; }
        bool NonAdult { get; set; }
        string State { get; set; }
        string TypeCode { get; set; }
    }
}
