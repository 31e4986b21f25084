/*
 * Data pair of a passenger type and a nullable date of birth.
 */
using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ITypeInfoViewModel
    {
        string PaxType { get; set; }
        DateTime? DateOfBirth { get; set; }
    }
}
