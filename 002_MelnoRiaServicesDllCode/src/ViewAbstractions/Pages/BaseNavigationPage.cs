/*
 * Navigation page that sets navigation bar visibility, back button options and bar colors from the
 * application resources. It registers itself as GoHelper.NavPage both at construction and each
 * time it appears. When a page is popped, it forwards the event to pages that implement
 * IPageLifeCycle, which BaseContentPage uses to release its view model.
 */
using Quabevik.MelnoRia.Services.Helpers;
using System.Threading.Tasks;
using Prism.Navigation;
using System.Linq;
using System;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using BaseViewModel = MelnoRia.Services.DllCode.MobileViewModels.ViewModels.BaseViewModel;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public class BaseNavigationPage : NavigationPage, INavigationPageOptions
    {
        public BaseNavigationPage(Page page,
                                  bool HasNavigationBar = true,
                                  bool HasBackButton = true) : base(page)
        {

            init(HasNavigationBar,
                 HasBackButton);
        }

        private void init(bool HasNavigationBar,
                          bool HasBackButton)
        {
            NavigationPage.SetHasNavigationBar(this,
                                               HasNavigationBar);
            NavigationPage.SetHasBackButton(this,
                                            HasBackButton);
            NavigationPage.SetBackButtonTitle(this,
                                              BaseViewModel.DefaultBackButtonTitle);
            // Throws if BrandPrimary is missing; the text color on the next lines instead falls
            // back to white when NavigationBarTextColor is absent.
            BarBackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["BrandPrimary"];
            GoHelper.NavPage = this;
            BarTextColor = Xamarin.Forms.Application.Current.Resources.ContainsKey("NavigationBarTextColor") ? (Color)Xamarin.Forms.Application.Current.Resources["NavigationBarTextColor"] : Color.White;

            Popped += (sender,
                       e) =>
            {
                // The pattern match skips popped pages that do not implement IPageLifeCycle.
                if(e.Page as IPageLifeCycle is {} pageLifeCycle)
                    pageLifeCycle.OnPopped();
            };
        }



        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set the NavPage, this is important so that the XForms Homepage can successfully overwrite the NavPage Reference in the ctor
            GoHelper.NavPage = this;
        }

        /// <summary>
        /// After a 2-second delay, on the main thread, tells every stacked page it was popped and
        /// then leaves a single blank page as the only entry.
        /// </summary>
        public virtual void DestoryNavigationStack()
        {
            // Runs in the background so the caller returns at once; the stack is changed only on
            // the main thread.
            Task.Run(async () =>
            {
                await Task.Delay(2000);
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The stack may already be empty by the time the delay ends.
                    if (Navigation.NavigationStack == null || Navigation.NavigationStack.Count == 0)
                        return;
                    foreach (var page in Navigation.NavigationStack)
                    {
                        if(page is IPageLifeCycle && page != null)
                        {
                            (page as IPageLifeCycle).OnPopped();
                        }
                    }

                    // A blank page goes in at the bottom first so the stack is never empty; then
                    // every page above it is removed, e.g. A, B, C becomes blank, A, B, C and then
                    // just blank.
                    Navigation.InsertPageBefore(new Page(), Navigation.NavigationStack[0]);
                    // Copied to a list because RemovePage changes NavigationStack while the loop
                    // runs.
                    var pages = Navigation.NavigationStack.ToList();
                    for (int i = 1; i < pages.Count; i++)
                    {
                        Navigation.RemovePage(pages[i]);
                    }
                });

            });
        }

        /// <summary>
        /// False for this class; subclasses can override it.
        /// </summary>
        public virtual bool ClearNavigationStackOnNavigation => false;
    }

}
