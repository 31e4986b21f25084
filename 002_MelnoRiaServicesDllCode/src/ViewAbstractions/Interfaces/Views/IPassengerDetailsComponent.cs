/*
 * View component contract that holds title, first name, last name and date-of-birth inputs, along
 * with links to neighbouring navigatable elements.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IPassengerDetailsComponent : IContentComponentBase, IView
    {
        ICustomPicker titlePicker { get; set; }
        ICustomEntry firstNameEntry { get; set; }
        ICustomEntry lastNameEntry { get; set; }
        ICustomDatePicker dobPicker { get; set; }
        /// <summary>
        /// Neighbour links are write-only, while the component's own first and last elements are
        /// read-only.
        /// </summary>
        INavigatableVisualElement NextElement { set; }
        INavigatableVisualElement PreviousElement { set; }
        INavigatableVisualElement LastElement { get; }
        INavigatableVisualElement FirstElement { get; }
    }
}
