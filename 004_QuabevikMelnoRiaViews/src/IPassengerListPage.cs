/*
 * Page contract adding an async delete confirmation and calls that show or hide the passenger
 * forms.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views
{
    public interface IPassengerListPage : IBaseContentPage
    {
        /// <summary>
        /// Returns the user's answer as a bool, so a view-model can await it before deleting.
        /// </summary>
        Task<bool> ConfirmDelete();
        void displayEditForm();
        void hideForm();
        void displayAddForm();
        void ShowOnlyAddForm();
    }
}
