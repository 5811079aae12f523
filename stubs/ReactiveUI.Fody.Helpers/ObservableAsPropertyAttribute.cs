// Stand-in for ReactiveUI.Fody.Helpers (the [ObservableAsProperty] attribute), written from the project's callers.
using System;

namespace ReactiveUI.Fody.Helpers
{
    /// <summary>
    /// Marks a get-only auto-property whose value comes from an observable through
    /// <see cref="ObservableAsPropertyExtensions.ToPropertyEx{TObj, TRet}"/>.
    /// Nothing weaves the property: ToPropertyEx writes its compiler backing field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ObservableAsPropertyAttribute : Attribute
    {
    }
}
