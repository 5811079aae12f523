// Stand-in for two names of older ReactiveUI versions that ReactiveUI 20.1.1 lacks, written from the project's callers.
using System;

namespace ReactiveUI
{
    /// <summary>
    /// Older name of <see cref="IActivatableView"/>: marks a view that uses WhenActivated.
    /// </summary>
    public interface IActivatable : IActivatableView
    {
    }

    /// <summary>
    /// Reading an interaction's output inside its handler, as older ReactiveUI versions allowed.
    /// </summary>
    public static class InteractionContextCompatibility
    {
        /// <summary>
        /// Returns the output set by <c>SetOutput</c>.
        /// </summary>
        /// <exception cref="InvalidOperationException">No output has been set yet.</exception>
        public static TOutput GetOutput<TInput, TOutput>(this IInteractionContext<TInput, TOutput> context)
        {
            return ((InteractionContext<TInput, TOutput>)context).GetOutput();
        }
    }
}
