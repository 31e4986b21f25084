/*
 * Extends the cabin-upgrade contract with the concrete page view and an Init that binds the page
 * to a journey index.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IGoUpgradeCabinPageViewModel: ICabinUpgradeViewModel
    {
        IGoUpgradeCabinPage View { get; set; }
        void Init(IGoUpgradeCabinPage page, Int32 journeyIndex);
    }
}
