/*
 * Carries a passenger's gender, birth date, nationality, country of residence and family number as
 * plain auto-properties; assigning one runs no change hook.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class PassengerInfoViewModel : BaseViewModel, IPassengerInfoViewModel
    {
        /// <summary>
        /// Gender is a non-nullable enum, so until it is assigned it holds the enum's default
        /// value.
        /// </summary>
        public virtual Gender Gender { get; set; }
        public virtual DateTime? DateOfBirth { get; set; }
        public virtual string Nationality { get; set; }
        public virtual string ResidentCountry { get; set; }
        public virtual int? FamilyNumber { get; set; }

        public PassengerInfoViewModel() : base(false, false)
        {
        }
    }
}
