/*
 * Declares the contract for the flight status page with its check-status button handler.
 */
using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IFlightStatusPage : IBaseContentPage
    {
        void OnBtnCheckFlightStatus(object o, EventArgs e);
    }
}
