/*
 * Fare rules page contract: Init takes a journey object, and there is a continue click handler.
 */
using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public interface IFareRulesPage
    {
        void Init(object journey);

        void OnBtnContinue(object o, EventArgs e);
    }
}
