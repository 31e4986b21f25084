/*
 * Event arguments that carry one CreditCardInfo object, given to the constructor and exposed
 * through a settable EventObject property.
 */
using Quabevik.MelnoRia.ViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using System;

namespace Quabevik.MelnoRia.ViewModels.Utilities
{
  public class CardScannerEventArgs :EventArgs
    {
        public CreditCardInfo EventObject { get; set; }
        public CardScannerEventArgs(CreditCardInfo eventObject)
        {
            EventObject = eventObject;
        }

    }
}
