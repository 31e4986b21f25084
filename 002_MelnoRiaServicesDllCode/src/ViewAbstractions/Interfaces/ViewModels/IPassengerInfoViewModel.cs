/*
 * Contract for a passenger's personal details: gender, optional date of birth, nationality and
 * resident country strings, and an optional family number.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using MobileAbstractions.Utilities.Enumerations;
    
    public interface IPassengerInfoViewModel
    {
        #region Properties

        Gender Gender { get; set; }

        DateTime? DateOfBirth { get; set; }

        string Nationality { get; set; }

        string ResidentCountry { get; set; }

        /// <summary>
        /// Nullable, so a passenger may have no family number.
        /// </summary>
        int? FamilyNumber { get; set; }

        #endregion
    }
}
