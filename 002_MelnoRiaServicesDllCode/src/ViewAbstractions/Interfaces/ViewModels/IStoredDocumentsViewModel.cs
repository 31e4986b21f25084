/*
 * Declares the contract for the saved travel documents screen. It holds the selected document's
 * fields as strings, a selection index and key, and a flag for whether the member has any
 * documents. TravelDocEventHandler and OnMemberTravelDocChanged carry change events. Adding and
 * editing run asynchronously with the page's navigation, and editing also receives the document
 * picker.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IStoredDocumentsViewModel
    {
        string BirthCountry { get; set; }
        string CountryOfIssue { get; set; }
        string DefaultDocumentText { get; set; }
        string DocNumber { get; set; }
        string DocumentCode { get; set; }
        string DocumentName { get; set; }
        string ExpiryDate { get; set; }
        ICommand HomeCommand { get; set; }
        string IssuedDate { get; set; }
        bool MemberHasDocuments { get; set; }
        string Nationality { get; set; }
        int SelectedDocumentIndex { get; set; }
        string SelectedDocumentKey { get; set; }

        event EventHandler<MemberChangeEventArgs> TravelDocEventHandler;

        void DeleteDocument();
        void Init();
        void OnCleanUp();
        void OnMemberTravelDocChanged(string eventType);
        /// <summary>
        /// selectedIndex defaults to -1, the value Xamarin.Forms pickers use for no selection.
        /// </summary>
        void PopulateProperties(int selectedIndex = -1);
        void InitializeDocumentPicker(ICustomPicker documentsPicker);
        Task AddNewDocument(INavigation navigation);
        Task EditDocument(INavigation navigation, ICustomPicker picker);
    }
}
