// Stand-in for ReactiveUI's WinForms property observation, written from the project's callers.
using System;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ReactiveUI.Winforms
{
    /// <summary>
    /// Observes a property X of a WinForms control through the control's public XChanged event
    /// (TextBox.Text through TextChanged, Panel.Enabled through EnabledChanged, ...), so that a
    /// Bind from the view to the view model follows what the user does.
    /// </summary>
    public class WinformsCreatesObservableForProperty : ICreatesObservableForProperty
    {
        /// <inheritdoc/>
        public int GetAffinityForObject(Type type, string propertyName, bool beforeChanged = false)
        {
            if (beforeChanged || !typeof(Control).IsAssignableFrom(type))
            {
                return 0;
            }

            return GetChangedEvent(type, propertyName) != null ? 8 : 0;
        }

        /// <inheritdoc/>
        public IObservable<IObservedChange<object, object?>> GetNotificationForProperty(object sender, Expression expression, string propertyName, bool beforeChanged = false, bool suppressWarnings = false)
        {
            var changedEvent = GetChangedEvent(sender.GetType(), propertyName);
            if (beforeChanged || changedEvent == null)
            {
                return Observable.Never<IObservedChange<object, object?>>();
            }

            return Observable.Create<IObservedChange<object, object?>>(observer =>
            {
                EventHandler handler = (s, e) => observer.OnNext(new ObservedChange<object, object?>(sender, expression, default));
                changedEvent.AddEventHandler(sender, handler);
                return () => changedEvent.RemoveEventHandler(sender, handler);
            });
        }

        private static EventInfo GetChangedEvent(Type type, string propertyName)
        {
            var changedEvent = type.GetEvent(propertyName + "Changed", BindingFlags.Public | BindingFlags.Instance);
            return changedEvent?.EventHandlerType == typeof(EventHandler) ? changedEvent : null;
        }
    }
}
