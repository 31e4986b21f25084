/*
 * Extends the shared date picker contract with a settable earliest allowed date.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IGoDatePickerViewModel: IDatePickerViewModel
    {
        DateTime MinimumAlowedDate { get; set; }
    }
}
