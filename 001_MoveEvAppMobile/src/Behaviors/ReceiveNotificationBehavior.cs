/*
 * Turns a named event of the attached element into calls of OnReceived. The handler is found and
 * hooked by reflection when the behavior is attached and unhooked when it is detached. The
 * behavior also copies the element's binding context onto itself, and follows later changes to it,
 * because a behavior does not inherit one; bindings set on the behavior then resolve against the
 * element's context.
 */
using System;
using System.Reflection;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Behaviors
{
    /// <summary>
    /// Listens to the event named EventName on the element it is attached to and hands each
    /// notification to OnReceived. The behavior takes the element's binding context.
    /// </summary>
    public abstract class ReceiveNotificationBehavior<TElement, TEventArgs> : Behavior<TElement>
        where TElement : BindableObject
        where TEventArgs : EventArgs
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(
            "EventName", typeof(string), typeof(ReceiveNotificationBehavior<TElement, TEventArgs>));

        private TElement _element;
        private EventInfo _eventInfo;
        private Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        protected abstract void OnReceived(object sender, TEventArgs eventArgs);

        protected override void OnAttachedTo(TElement bindable)
        {
            base.OnAttachedTo(bindable);
            _element = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            // EventName is read only here, so changing it after attaching rewires nothing. A name
            // the element's type does not declare makes the attach fail with ArgumentException.
            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{bindable.GetType().Name} has no event {EventName}");
            // Receive is private and declared on this generic class, so it is looked up on this
            // exact type. CreateDelegate throws when the event's handler type does not take
            // (object, TEventArgs).
            var invoke = typeof(ReceiveNotificationBehavior<TElement, TEventArgs>).GetTypeInfo().GetDeclaredMethod(nameof(Receive));
            _handler = invoke.CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(TElement bindable)
        {
            // The null check covers a detach that follows an attach which never completed. The
            // delegate instance removed is the same one that was added.
            _eventInfo?.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            _element = null;
            base.OnDetachingFrom(bindable);
        }

        private void Receive(object sender, TEventArgs eventArgs) => OnReceived(sender, eventArgs);

        private void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = _element.BindingContext;
    }
}
