/*
 * Redirect verification page contract that combines the base page and payment page interfaces. It
 * has a settable redirect URL, a redirected-or-canceled flag, an event handler, a payment type and
 * hidden fields.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IVerifyPaymentRedirect : IBaseContentPage, IPaymentPages
    {
        string RedirectUrl { get; set; }

        Boolean HasRedirectedOrCanceled {get;set; }

        EventHandler eventToRedirectTo { get; set; }

        string PaymentType { get; set; }

        string HiddenFields { get; set; }
    }
}
