// Stand-in for Prism's page navigation (Prism.Navigation, Prism.Common): pages reached by their registered names on
// the Xamarin.Forms page stack. "Name" pushes on the current navigation stack, "../" goes back one first, "/A/B"
// makes A the main page with B inside it; a query string and the parameters given reach the navigation callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public class NavigationParameters : Dictionary<string, object>
    {
        public NavigationParameters()
        {
        }

        public NavigationParameters(string query)
        {
            foreach (var pair in (query ?? "").TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                this[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
            }
        }

        /// <summary>
        /// A stored value of another type gives default here, but Prism converts it: a query value
        /// "5" read with GetValue&lt;int&gt; gives 5 there and 0 in this stub.
        /// </summary>
        public T GetValue<T>(string key)
        {
            return TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(NavigationParameters parameters);
        void OnNavigatedTo(NavigationParameters parameters);
    }

    public interface INavigatingAware
    {
        void OnNavigatingTo(NavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware, INavigatingAware
    {
    }

    /// <summary>
    /// A navigation page that is cleared down to the new page on each navigation into it.
    /// </summary>
    public interface INavigationPageOptions
    {
        bool ClearNavigationStackOnNavigation { get; }
    }

    public interface INavigationService
    {
        Task<bool> GoBackAsync(NavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);
        Task NavigateAsync(string name, NavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);
    }

    public class PageNavigationService : INavigationService
    {
        protected readonly IContainerProvider Container;

        public PageNavigationService(IContainerProvider container)
        {
            Container = container;
        }

        /// <summary>
        /// Unlike Prism, this never asks an IConfirmNavigation page or view model whether it may be
        /// left, and never destroys the page it pops.
        /// </summary>
        public virtual async Task<bool> GoBackAsync(NavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            var page = PageUtilities.GetCurrentPage();
            if (page == null)
                return false;
            var navigation = page.Navigation;
            if (useModalNavigation != true && navigation.NavigationStack.Count > 1)
                await navigation.PopAsync(animated);
            else if (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                await Application.Current.MainPage.Navigation.PopModalAsync(animated);
            else
                return false;
            parameters = parameters ?? new NavigationParameters();
            PageUtilities.OnNavigatedFrom(page, parameters);
            PageUtilities.OnNavigatedTo(PageUtilities.GetCurrentPage(), parameters);
            return true;
        }

        public virtual async Task NavigateAsync(string name, NavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            // Only the first '?' splits the name, so "A?x=1/B" leaves the path "A" and sets "x" to
            // "1/B". Prism instead gives each segment its own query, merged with the parameters
            // passed.
            var query = name.IndexOf('?');
            var navigationParameters = new NavigationParameters(query < 0 ? null : name.Substring(query + 1));
            if (parameters != null)
                foreach (var pair in parameters)
                    navigationParameters[pair.Key] = pair.Value;
            var path = query < 0 ? name : name.Substring(0, query);
            var segments = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var from = PageUtilities.GetCurrentPage();
            Page last = null;

            if (path.StartsWith("/"))
            {
                Page root = null, parent = null;
                foreach (var segment in segments)
                {
                    var page = CreatePage(segment, navigationParameters);
                    if (root == null)
                        root = page;
                    else
                        await AddChild(parent, page, animated);
                    parent = last = page;
                }
                Application.Current.MainPage = root;
            }
            else
            {
                foreach (var segment in segments)
                {
                    if (segment == "..")
                    {
                        var current = PageUtilities.GetCurrentPage();
                        if (current.Navigation.NavigationStack.Count > 1)
                            await current.Navigation.PopAsync(false);
                        else if (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                            await Application.Current.MainPage.Navigation.PopModalAsync(false);
                        continue;
                    }
                    var page = CreatePage(segment, navigationParameters);
                    var top = PageUtilities.GetCurrentPage();
                    if (top == null)
                        Application.Current.MainPage = page;
                    else
                        await PushAsync(top, page, useModalNavigation, animated);
                    last = page;
                }
            }

            if (from != null)
                PageUtilities.OnNavigatedFrom(from, navigationParameters);
            PageUtilities.OnNavigatedTo(last ?? PageUtilities.GetCurrentPage(), navigationParameters);
        }

        /// <summary>
        /// Shows <paramref name="page"/> above <paramref name="top"/>: on its navigation stack, else modally.
        /// </summary>
        protected virtual Task PushAsync(Page top, Page page, bool? useModalNavigation, bool animated)
        {
            if (useModalNavigation != true && top.Parent is NavigationPage navigationPage)
                return NavigateWithin(navigationPage, page, animated);
            return top.Navigation.PushModalAsync(page, animated);
        }

        protected Page CreatePage(string name, NavigationParameters parameters)
        {
            var page = Container.Resolve(typeof(object), name) as Page
                ?? throw new NullReferenceException($"No page is registered for navigation under the name '{name}'.");
            if (ViewModelLocator.GetAutowireViewModel(page) == null && page.BindingContext == null)
                ViewModelLocator.SetAutowireViewModel(page, true);
            PageUtilities.Invoke<INavigatingAware>(page, aware => aware.OnNavigatingTo(parameters));
            return page;
        }

        async Task AddChild(Page parent, Page child, bool animated)
        {
            switch (parent)
            {
                case MasterDetailPage masterDetail:
                    masterDetail.Detail = child;
                    break;
                case FlyoutPage flyout:
                    flyout.Detail = child;
                    break;
                case NavigationPage navigationPage:
                    await NavigateWithin(navigationPage, child, animated);
                    break;
                default:
                    await parent.Navigation.PushModalAsync(child, animated);
                    break;
            }
        }

        static async Task NavigateWithin(NavigationPage navigationPage, Page page, bool animated)
        {
            var stack = navigationPage.Navigation.NavigationStack;
            // A root that the container made blank, or a stack that is to be cleared, gives way to the new page.
            var replace = (navigationPage as INavigationPageOptions)?.ClearNavigationStackOnNavigation == true
                || (stack.Count == 1 && stack[0].GetType() == typeof(Page));
            if (replace && stack.Count > 0)
            {
                navigationPage.Navigation.InsertPageBefore(page, stack[0]);
                foreach (var old in stack.Skip(1).ToList())
                    navigationPage.Navigation.RemovePage(old);
                return;
            }
            await navigationPage.PushAsync(page, animated);
        }
    }
}

namespace Prism.Common
{
    using Prism.Navigation;

    public static class PageUtilities
    {
        /// <summary>
        /// The page the user sees: the top modal page or the main page, followed down through detail, navigation and
        /// tab pages.
        /// </summary>
        public static Page GetCurrentPage()
        {
            var page = Application.Current?.MainPage;
            if (page == null)
                return null;
            var modals = page.Navigation.ModalStack;
            if (modals.Count > 0)
                page = modals[modals.Count - 1];
            while (true)
            {
                switch (page)
                {
                    case MasterDetailPage masterDetail when masterDetail.Detail != null:
                        page = masterDetail.Detail;
                        continue;
                    case FlyoutPage flyout when flyout.Detail != null:
                        page = flyout.Detail;
                        continue;
                    case NavigationPage navigationPage when navigationPage.CurrentPage != null:
                        page = navigationPage.CurrentPage;
                        continue;
                    case TabbedPage tabbed when tabbed.CurrentPage != null:
                        page = tabbed.CurrentPage;
                        continue;
                }
                return page;
            }
        }

        public static void OnNavigatedFrom(Page page, NavigationParameters parameters)
        {
            Invoke<INavigatedAware>(page, aware => aware.OnNavigatedFrom(parameters));
        }

        public static void OnNavigatedTo(Page page, NavigationParameters parameters)
        {
            Invoke<INavigatedAware>(page, aware => aware.OnNavigatedTo(parameters));
        }

        /// <summary>
        /// Calls the page and its view model where they implement <typeparamref name="T"/>.
        /// </summary>
        public static void Invoke<T>(Page page, Action<T> action) where T : class
        {
            if (page is T pageAware)
                action(pageAware);
            if (page?.BindingContext is T viewModelAware && !ReferenceEquals(viewModelAware, page))
                action(viewModelAware);
        }
    }
}
