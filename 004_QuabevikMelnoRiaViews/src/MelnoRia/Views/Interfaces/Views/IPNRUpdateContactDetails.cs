/*
 * Contact-details page contract with a three-state PageFlow flag and a ContactUpdate handler.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Views.Interfaces.Views
{
    public interface IPNRUpdateContactDetails : IBaseContentPage
    {
        bool? PageFlow { get; set; }
        EventHandler<bool> ContactUpdate { get; set; }
    }
}
