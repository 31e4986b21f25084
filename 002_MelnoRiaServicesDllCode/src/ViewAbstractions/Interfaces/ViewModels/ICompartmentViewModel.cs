/*
 * Contract for a seat compartment laid out as a grid of Rows by Columns, holding its seat view
 * models and an ISeatGridView. Implementations build the grid, generate seat views and raise
 * SeatChanged with SeatChangedEventArgs when a seat changes.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.Generic;
    using ViewAbstractions.Utilities;
    using Views;
    using Xamarin.Forms;

    public interface ICompartmentViewModel
    {
        #region Properties

        ISeatGridView View { get; set; }

        List<ISeatViewModel> SeatViewModels { get; set; }

        string Key { get; set; }

        int Rows { get; set; }

        int Columns { get; set; }

        #endregion

        #region Methods

        void BuildIt();

        /// <summary>
        /// Method to reset selected seat
        /// </summary>
        void ResetSelectedSeats(ISeatViewModel originalSVM, string initials);

        /// <summary>
        /// groupNumber is optional and defaults to null, so callers can omit it.
        /// </summary>
        Xamarin.Forms.View GenerateSeat(int? groupNumber = null);

        #endregion

        /// <summary>
        /// Standard .NET event; subscribers added with += must be removed with -= to stop receiving
        /// changes.
        /// </summary>
        event EventHandler<SeatChangedEventArgs> SeatChanged;
    }
}
