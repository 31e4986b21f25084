/*
 * Shows a picker of stored documents, bound to its own view model from the dependency service. The
 * constructor sets that model as the binding context and fills the picker once. It refills the
 * picker whenever the model raises its document event, and after a "Travel_Document_Added" event
 * it also selects the last entry. The add, edit and delete handlers pass the work to the model.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Rg.Plugins.Popup.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StoredDocumentsComponent : ContentView
    {
        private IStoredDocumentsViewModel _bc;
        private Page ParentPage { get; set; }

        public StoredDocumentsComponent()
        {
            InitializeComponent();
            // DependencyFetchTarget.NewInstance gives this component its own view model instead of
            // the shared registered instance.
            _bc = DependencyService.Get<IStoredDocumentsViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = _bc;
            InitializeResources();
            _bc.TravelDocEventHandler += (sender, e) =>
            {
                // Any other event type still refills the picker but leaves the selection to the
                // binding.
                if (e.EventType == "Travel_Document_Added")
                    InitializeResources(true);
                else
                    InitializeResources(false);
            };
        }


        /// <summary>
        /// Lets the model fill the picker and then binds SelectedIndex to the model's
        /// SelectedDocumentIndex. Each call also attaches another SelectedIndexChanged handler.
        /// </summary>
        void InitializeResources(bool documentJustAdded = false)
        {
            _bc.InitializeDocumentPicker(DocumentsPicker);
            DocumentsPicker.SetBinding(Picker.SelectedIndexProperty, "SelectedDocumentIndex", BindingMode.Default);
            // Selects the newest entry, for example index 2 when the picker holds 3 items.
            if (documentJustAdded)
                DocumentsPicker.SelectedIndex = DocumentsPicker.Items.Count - 1;
            DocumentsPicker.SelectedIndexChanged += (sender, args) =>
            {
                // An index of -1 means nothing is selected, and the handler skips the model call
                // in that case.
                if (((Picker)sender).SelectedIndex >= 0)
                {
                    _bc.PopulateProperties(-1);
                }
            };
        }

        public async void OnAddNewDocument(object sender, EventArgs e)
        {
            await _bc.AddNewDocument(Navigation);
        }

        public async void OnEditDocument(object sender, EventArgs e)
        {
            // Unlike add, edit also passes the picker to the model.
            await _bc.EditDocument(Navigation, DocumentsPicker);
        }

        public async void OnDeleteDocument(object sender, EventArgs e)
        {
            _bc.DeleteDocument();
        }
    }
}
