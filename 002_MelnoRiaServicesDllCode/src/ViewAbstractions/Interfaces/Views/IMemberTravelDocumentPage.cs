/*
 * Page contract that combines the base page and visual element interfaces. Init takes a selected
 * index, and continue clicks arrive through an event handler.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IMemberTravelDocumentPage : IBaseContentPage, IVisualElement
    {
        void OnCleanUp();
        void OnContinueButtonClicked(object o, EventArgs e);
        void Init(int selectedIndex);
    }

}
