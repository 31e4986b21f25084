/*
 * A day cell whose content is built by its view model. When the binding context becomes an
 * IDayViewModel, the view hands itself to UpdateView, and it does so again whenever that model
 * raises a change for FlightDate. The remaining members explicitly implement the component
 * interfaces by forwarding each one to the matching ContentView member. This lets callers set
 * content, size, layout and visual state through the interfaces.
 */
using ComponentViews = MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using ViewInterfaces = MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public class DayView : ContentView, ComponentViews.IDayView
    {
        /// <summary>
        /// Holds the binding context as an IDayViewModel. It is null when the context is absent or
        /// of another type.
        /// </summary>
        private IDayViewModel vm;

        public DayView()
        {
            // A handler is added to each new view model assigned as context. Contexts that are not
            // IDayViewModel cause no update.
            this.BindingContextChanged += (s1, e1) =>
            {
                vm = BindingContext as IDayViewModel;
                    if (vm != null)
                {
                    // update what displays
                    vm.UpdateView((ComponentViews.IDayView)this);

                    vm.PropertyChanged += (s2, e2) =>
                    {
                        // Only FlightDate triggers a redraw, and changes to any other property are
                        // ignored.
                        if (e2.PropertyName == nameof(vm.FlightDate))
                            vm.UpdateView((ComponentViews.IDayView)this);
                    };
                }
            };
        }

        /// <summary>
        /// Content can be replaced through the interface. The new view becomes the base content at
        /// once.
        /// </summary>
        View ComponentViews.IContentComponentBase.Content
        {
            get
            {
                return base.Content;
            }
            set
            {
                base.Content = value;
            }
        }

        /// <summary>
        /// Only a getter is given, so navigation comes from the base view and can't be set through
        /// the interface.
        /// </summary>
        INavigation ComponentViews.IContentComponentBase.Navigation
        {
            get
            {
                return base.Navigation;
            }
        }

        object ComponentViews.IContentComponentBase.BindingContext
        {
            get
            {
                return base.BindingContext;
            }
            set
            {
                base.BindingContext = value;
            }
        }

        /// <summary>
        /// This is the laid-out height, not HeightRequest. It stays read-only and can differ from
        /// the requested height.
        /// </summary>
        double ComponentViews.IContentComponentBase.Height
        {
            get
            {
                return base.Height;
            }
        }

        LayoutOptions ComponentViews.IView.HorizontalOptions
        {
            get
            {
                return base.HorizontalOptions;
            }
            set
            {
                base.HorizontalOptions = value;
            }
        }

        double ViewInterfaces.IVisualElement.HeightRequest
        {
            get
            {
                return base.HeightRequest;
            }
            set
            {
                base.HeightRequest = value;
            }
        }

        string ViewInterfaces.IVisualElement.StyleId
        {
            get
            {
                return base.StyleId;
            }
            set
            {
                base.StyleId = value;
            }
        }

        /// <summary>
        /// Returns the view's own behavior list, so behaviors added through the interface attach to
        /// this view.
        /// </summary>
        System.Collections.Generic.IList<Behavior> ViewInterfaces.IVisualElement.Behaviors
        {
            get
            {
                return base.Behaviors;
            }
        }

        bool ViewInterfaces.IVisualElement.IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;
            }
        }

        /// <summary>
        /// These are the current layout bounds, readable only.
        /// </summary>
        Rectangle ViewInterfaces.IVisualElement.Bounds
        {
            get
            {
                return base.Bounds;
            }
        }

        double ViewInterfaces.IVisualElement.Opacity
        {
            get
            {
                return base.Opacity;
            }
            set
            {
                base.Opacity = value;
            }
        }

        double ViewInterfaces.IVisualElement.Rotation
        {
            get
            {
                return base.Rotation;
            }
            set
            {
                base.Rotation = value;
            }
        }
    }
}
