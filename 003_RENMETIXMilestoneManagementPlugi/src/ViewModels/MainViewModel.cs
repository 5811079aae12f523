using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels
{
    /// <summary>
    /// View model of the detail view of a server item. The tabs bring their own view models, so it
    /// has no state of its own.
    /// </summary>
    public class MainViewModel : ReactiveObject
    {
    }
}
