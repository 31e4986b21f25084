/*
 * Page-side contract for the refreshments screen. It gives the view model a delete confirmation
 * and methods that show or hide the add and edit forms.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using System.Threading.Tasks;
/// <summary>
/// Booking Refreshment Page Interface
/// </summary>
namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IBookingRefreshments : IBaseContentPage, IVisualElement
    {
        /// <summary>
        /// Asynchronous yes/no prompt; the caller awaits it before deleting.
        /// </summary>
        Task<bool> ConfirmDelete();

        void displayEditForm();

        void hideForm();

        void displayAddForm();

        void ShowOnlyAddForm();

        void AddReMorefreshment();

        void hideFormWithShowOnlyAddForm();
    }
}
