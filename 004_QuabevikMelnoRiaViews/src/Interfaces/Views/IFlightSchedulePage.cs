/*
 * Flight schedule page contract exposing its check-schedule handler.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IFlightSchedulePage : IBaseContentPage, IVisualElement
    {
        /// <summary>
        /// Has the EventHandler signature, so it can be attached directly to a click event.
        /// </summary>
        void OnBtnCheckFlightSchedule(object o, EventArgs e);
    }
}
