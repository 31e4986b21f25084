// Stand-in for Prism.Unity.Forms: the PrismApplication base on the real Unity container, the registry over it, and
// the IUnityContainer navigation registrations.
using System;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Xamarin.Forms;

namespace Prism.Unity
{
    public abstract class PrismApplication : Application
    {
        public IUnityContainer Container { get; }

        protected INavigationService NavigationService { get; set; }

        /// <summary>
        /// Builds the container, runs the registrations (platform first, then the application's), then OnInitialized.
        /// </summary>
        protected PrismApplication(IPlatformInitializer initializer = null)
        {
            Container = new UnityContainer();
            var registry = new UnityContainerExtension(Container);
            Container.RegisterInstance<IContainerRegistry>(registry);
            Container.RegisterInstance<IContainerProvider>(registry);
            Container.RegisterSingleton<IEventAggregator, EventAggregator>();
            Container.RegisterType<IPageDialogService, PageDialogService>();
            Container.RegisterType<INavigationService, PageNavigationService>();
            // View models are resolved straight from the container, so none gets a navigation
            // service tied to its view, unlike Prism, which overrides INavigationService with one
            // bound to the page being wired.
            ViewModelLocationProvider.SetDefaultViewModelFactory(type => Container.Resolve(type));

            initializer?.RegisterTypes(registry);
            RegisterTypes(registry);
            NavigationService = CreateNavigationService();
            OnInitialized();
        }

        protected virtual INavigationService CreateNavigationService()
        {
            return Container.Resolve<INavigationService>();
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }

    public class UnityContainerExtension : IContainerRegistry, IContainerProvider
    {
        public IUnityContainer Instance { get; }

        public UnityContainerExtension(IUnityContainer container)
        {
            Instance = container;
        }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.RegisterType(from, to, new ContainerControlledLifetimeManager());
            return this;
        }

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.RegisterType(from, to);
            return this;
        }

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            Instance.RegisterType(from, to, name);
            return this;
        }

        public object Resolve(Type type) => Instance.Resolve(type);

        public object Resolve(Type type, string name) => Instance.Resolve(type, name);
    }

    public static class UnityExtensions
    {
        /// <summary>
        /// Makes the page reachable by navigation under its name (the class name unless given).
        /// </summary>
        public static IUnityContainer RegisterTypeForNavigation<TView>(this IUnityContainer container, string name = null, params InjectionMember[] injectionMembers) where TView : Page
        {
            return container.RegisterType(typeof(object), typeof(TView), name ?? typeof(TView).Name, injectionMembers);
        }

        /// <summary>
        /// As above, and the page gets a <typeparamref name="TViewModel"/> when its view model is wired.
        /// </summary>
        public static IUnityContainer RegisterTypeForNavigation<TView, TViewModel>(this IUnityContainer container, string name = null) where TView : Page
        {
            ViewModelLocationProvider.Register(typeof(TView).ToString(), typeof(TViewModel));
            return container.RegisterTypeForNavigation<TView>(name);
        }
    }
}
