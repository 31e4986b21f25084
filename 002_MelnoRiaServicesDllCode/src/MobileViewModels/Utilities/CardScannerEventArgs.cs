using System;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities
{
    /// <summary>
    /// Events fired when scanning a credit card
    /// </summary>
	public class CardScannerEventArgs : EventArgs
	{
        /// <summary>
        /// The credit card being scanned
        /// </summary>
        /// <value>The event object.</value>
		public CreditCardInfo EventObject { get; set; }

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="T:MelnoRia.Services.DllCode.MobileViewModels.Utilities.CardScannerEventArgs"/> class.
        /// </summary>
        /// <param name="eventObject">Event object.</param>
		public CardScannerEventArgs (CreditCardInfo eventObject)
		{
            // The card info is stored as given, including null.
            EventObject = eventObject;
		}
	}
}
