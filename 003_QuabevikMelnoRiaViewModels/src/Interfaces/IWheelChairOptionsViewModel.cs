/*
 * Declares one method that returns the wheelchair choices as a list of Option.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IWheelChairOptionsViewModel
    {
        IList<Option> GetWheelChairOptions();
    }
}
