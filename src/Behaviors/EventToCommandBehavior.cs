/*
 * Binds any event of a view to an ICommand. On attach it finds the event by name through
 * reflection, builds a delegate of that event's own handler type pointing at OnEvent, and
 * subscribes it; on detach it removes that same delegate. The behavior copies the view's
 * BindingContext and follows its changes, so a Command bound in XAML resolves against the view's
 * view model.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Drive.Client.Behaviors
{
    /// <summary>
    /// Runs Command when the attached view raises the event named by EventName.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        private View _associatedObject;
        private EventInfo _eventInfo;
        private Delegate _handler;

        public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _associatedObject = bindable;
            // Behaviors do not inherit the view's binding context, so it is copied here and kept
            // current by the handler below.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            // EventName must already be set when the behavior attaches; a name the view's type
            // does not have throws ArgumentException.
            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName) ?? throw new ArgumentException($"EventToCommandBehavior: no event '{EventName}'");
            // Delegate parameter variance lets OnEvent's (object, object) signature fit any
            // handler type whose arguments are reference types.
            _handler = GetType().GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Removal works only with the exact delegate that was added, which is why it is kept
            // in a field.
            _eventInfo?.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            _associatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = _associatedObject.BindingContext;

        private void OnEvent(object sender, object eventArgs)
        {
            // The event's arguments become the command parameter.
            if (Command != null && Command.CanExecute(eventArgs))
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
