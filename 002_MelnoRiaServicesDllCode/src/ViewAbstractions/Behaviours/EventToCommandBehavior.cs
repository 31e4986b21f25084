/*
 * Turns any view event into a command call. On attach it finds the event by name through
 * reflection, wraps its private onEvent in a delegate of that event's handler type and subscribes
 * it. On detach it removes that same delegate.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Runs Command when the attached view raises the event named by EventName, passing the
    /// event's arguments.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        private EventInfo _eventInfo;
        private Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // EventName is read only here, so changing it later does not move the subscription; an
            // unknown name attaches nothing and raises no error.
            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName);
            if (_eventInfo == null)
            {
                return;
            }

            var method = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(onEvent));
            // The binding works for handler types whose argument is EventArgs or derives from it,
            // because a bound method's parameters may be less derived than the delegate's.
            _handler = method.CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Null when attach found no event, so nothing is removed.
            _eventInfo?.RemoveEventHandler(bindable, _handler);
            base.OnDetachingFrom(bindable);
        }

        private void onEvent(object sender, EventArgs eventArgs)
        {
            // CanExecute receives the same event arguments as Execute, so a command can decline a
            // single event.
            if (Command != null && Command.CanExecute(eventArgs))
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
