// Stand-in for ReactiveUI.Fody.Helpers (ToPropertyEx), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace ReactiveUI.Fody.Helpers
{
    /// <summary>
    /// Feeds an observable into an [ObservableAsProperty] property.
    /// </summary>
    public static class ObservableAsPropertyExtensions
    {
        /// <summary>
        /// Subscribes to <paramref name="item"/> and stores each value that differs from the current one
        /// in the backing field of the property named by <paramref name="property"/>, then raises
        /// PropertyChanged for it. Errors of the observable go to RxApp.DefaultExceptionHandler.
        /// Disposing the result ends the subscription; the property keeps its last value.
        /// </summary>
        /// <exception cref="ArgumentException">The expression does not name a get-only auto-property of <typeparamref name="TObj"/>.</exception>
        public static IDisposable ToPropertyEx<TObj, TRet>(this IObservable<TRet> item, TObj source, Expression<Func<TObj, TRet>> property)
            where TObj : ReactiveObject
        {
            if (!(property.Body is MemberExpression member) || !(member.Member is PropertyInfo propertyInfo))
            {
                throw new ArgumentException("The expression must name a property.", nameof(property));
            }

            var field = FindBackingField(source.GetType(), propertyInfo.Name)
                ?? throw new ArgumentException($"{propertyInfo.Name} is not an auto-property with a backing field.", nameof(property));

            return item.Subscribe(
                value =>
                {
                    if (EqualityComparer<TRet>.Default.Equals((TRet)field.GetValue(source), value))
                    {
                        return;
                    }

                    source.RaisePropertyChanging(propertyInfo.Name);
                    field.SetValue(source, value);
                    source.RaisePropertyChanged(propertyInfo.Name);
                },
                exception => RxApp.DefaultExceptionHandler.OnNext(exception));
        }

        private static FieldInfo FindBackingField(Type type, string propertyName)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField($"<{propertyName}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field;
                }
            }

            return null;
        }
    }
}
