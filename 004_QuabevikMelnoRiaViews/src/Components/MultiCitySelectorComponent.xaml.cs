/*
 * A Xamarin.Forms view that shows a multi-city route list and rebuilds that list whenever its
 * source collection is replaced or changes. The source comes either from binding MultiCitySource
 * or from a "MulticityButtonSelect" MessagingCenter message. Setting the property in either way
 * runs PopulateItems, which moves the CollectionChanged handler to the new collection and calls
 * routeList.CreateStack. CanAddMoreAval drives the add button's visibility, while the add and
 * remove commands are only held as bindable properties.
 */
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MultiCitySelectorComponent : ContentView
	{
        public MultiCitySelectorComponent()
		{
			InitializeComponent();
            // Drops any subscription registered under the same subscriber object and message name
            // before subscribing again, so building the component repeatedly does not stack
            // handlers.
            MessagingCenter.Unsubscribe<string, ObservableCollection<MultiCitySourceModel>>(string.Empty, "MulticityButtonSelect");
            MessagingCenter.Subscribe<string, ObservableCollection<MultiCitySourceModel>>(string.Empty, "MulticityButtonSelect", (args, DataList) =>
            {
                // Goes through SetValue, so the property-changed callback runs PopulateItems and
                // rewires the collection handler, but only when the new list differs from the
                // current one.
                this.MultiCitySource = DataList;
            });
        }
        
        /// <summary>
        /// The changed callback hands both old and new values to PopulateItems, which needs the old
        /// one to detach its handler.
        /// </summary>
        public static readonly BindableProperty MultiCitySourceProperty =
          BindableProperty.Create("MultiCitySource", typeof(IEnumerable<MultiCitySourceModel>), typeof(MultiCitySelectorComponent), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) => ((MultiCitySelectorComponent)bindable).PopulateItems((IEnumerable<MultiCitySourceModel>)oldValue, (IEnumerable<MultiCitySourceModel>)newValue, (MultiCitySelectorComponent)bindable));

        public static readonly BindableProperty RemoveMultiCityCommandProperty =
          BindableProperty.Create("RemoveMultiCityCommand", typeof(ICommand), typeof(MultiCitySelectorComponent), null, BindingMode.TwoWay);

        public static readonly BindableProperty AddMultiCityCommandProperty =
          BindableProperty.Create("AddMultiCityCommand", typeof(ICommand), typeof(MultiCitySelectorComponent), null, BindingMode.TwoWay);

        public static readonly BindableProperty CanAddMoreAvalProperty =
          BindableProperty.Create("CanAddMoreAval", typeof(bool), typeof(MultiCitySelectorComponent), false, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => {
              // The callback does not run for the default false, so addMoreBtn keeps its XAML
              // visibility until this property actually changes.
              if (newValue != null)
              {
                  ((MultiCitySelectorComponent)bindable).addMoreBtn.IsVisible = (bool)newValue;
              }
          });

        /// <summary>
        /// Any non-null value must be an ObservableCollection, or the casts throw
        /// InvalidCastException. The old list is detached first, so edits to a replaced list no
        /// longer rebuild this view. A null source still calls CreateStack.
        /// </summary>
        void PopulateItems(IEnumerable<MultiCitySourceModel> oldValue, IEnumerable<MultiCitySourceModel> newValue, MultiCitySelectorComponent bindable)
        {
            if (oldValue != null)
                ((ObservableCollection<MultiCitySourceModel>)oldValue).CollectionChanged -= new NotifyCollectionChangedEventHandler(this.CollectionChanged);
            if (newValue == null)
            {
                bindable.routeList.CreateStack();
                return;
            }
            ((ObservableCollection<MultiCitySourceModel>)newValue).CollectionChanged += new NotifyCollectionChangedEventHandler(this.CollectionChanged);
            bindable.routeList.CreateStack();
        }

        #region Properties
        public IEnumerable<MultiCitySourceModel> MultiCitySource
        {
            get { return (IEnumerable<MultiCitySourceModel>)GetValue(MultiCitySourceProperty); }
            set { SetValue(MultiCitySourceProperty, value); }
        }

        public ICommand RemoveMultiCityCommand
        {
            get { return (ICommand)GetValue(RemoveMultiCityCommandProperty); }
            set { SetValue(RemoveMultiCityCommandProperty, value); }
        }

        public ICommand AddMultiCityCommand
        {
            get { return (ICommand)GetValue(AddMultiCityCommandProperty); }
            set { SetValue(AddMultiCityCommandProperty, value); }
        }

        public bool CanAddMoreAval
        {
            get { return (bool)GetValue(CanAddMoreAvalProperty); }
            set { SetValue(CanAddMoreAvalProperty, value); }
        }
        #endregion

        /// <summary>
        /// Every action triggers a full CreateStack rebuild without reading the changed items in e.
        /// For example, removing one entry from a three-entry list rebuilds the whole stack.
        /// </summary>
        private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    routeList.CreateStack();
                    break;
                case NotifyCollectionChangedAction.Move:
                    routeList.CreateStack();
                    break;
                case NotifyCollectionChangedAction.Remove:

                    routeList.CreateStack();
                    break;
                case NotifyCollectionChangedAction.Replace:
                    routeList.CreateStack();
                    break;
                case NotifyCollectionChangedAction.Reset:
                    routeList.CreateStack();
                    break;
            }
        }
    }
}
