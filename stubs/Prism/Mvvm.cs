// Stand-in for Prism's MVVM helpers (Prism.Mvvm): BindableBase, and the ViewModelLocator attached property that gives a
// view its view model (a factory or a type registered for the view, else the Views -> ViewModels naming convention).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Sets the value; when it changed, runs <paramref name="run"/> before telling the listeners.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, Action run, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            run?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public static class ViewModelLocationProvider
    {
        static readonly Dictionary<string, Func<object>> factories = new Dictionary<string, Func<object>>();
        static readonly Dictionary<string, Type> typeFactories = new Dictionary<string, Type>();
        static Func<Type, object> defaultViewModelFactory = Activator.CreateInstance;

        public static void SetDefaultViewModelFactory(Func<Type, object> viewModelFactory)
        {
            defaultViewModelFactory = viewModelFactory;
        }

        public static void Register<T>(Func<object> factory)
        {
            lock (factories) factories[typeof(T).ToString()] = factory;
        }

        public static void Register(string viewTypeName, Type viewModelType)
        {
            lock (typeFactories) typeFactories[viewTypeName] = viewModelType;
        }

        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContextCallback)
        {
            var viewType = view.GetType();
            Func<object> factory;
            lock (factories) factories.TryGetValue(viewType.ToString(), out factory);
            if (factory != null)
            {
                setDataContextCallback(view, factory());
                return;
            }
            Type viewModelType;
            lock (typeFactories) typeFactories.TryGetValue(viewType.ToString(), out viewModelType);
            viewModelType = viewModelType ?? ViewModelTypeByConvention(viewType);
            if (viewModelType == null)
                return;
            setDataContextCallback(view, defaultViewModelFactory(viewModelType));
        }

        static Type ViewModelTypeByConvention(Type viewType)
        {
            var name = viewType.FullName.Replace(".Views.", ".ViewModels.");
            name += name.EndsWith("View") ? "Model" : "ViewModel";
            return viewType.Assembly.GetType(name);
        }
    }

    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool?), typeof(ViewModelLocator), null,
                propertyChanged: OnAutowireViewModelChanged);

        public static bool? GetAutowireViewModel(BindableObject bindable) => (bool?)bindable.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject bindable, bool? value) => bindable.SetValue(AutowireViewModelProperty, value);

        static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool?)newValue == true)
                ViewModelLocationProvider.AutoWireViewModelChanged(bindable, (view, viewModel) => ((BindableObject)view).BindingContext = viewModel);
        }
    }
}
