/*
 * Derives a set of per-field "changed" flags for one C3ServerConfiguration by subscribing to its
 * property-change notifications through DynamicData's WhenValueChanged. The constructor stores the
 * configuration, creates the disposal container and only then wires the subscriptions, because
 * each subscription reads the stored configuration and registers itself with that container. Each
 * subscription is turned into a read-only ReactiveUI property with ToPropertyEx, so the flags
 * raise change notifications of their own and can be bound or observed. Calling Dispose ends every
 * subscription at once, after which the flags keep their last values.
 */
using RENMETIX.Milestone.Common.Models;
using DynamicData.Binding;
using FluentValidation.Results;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace RENMETIX.Milestone.ManagementPlugin.ReactiveUI
{
    /// <summary>
    /// Tracks which fields of one server configuration the user has touched. Each flag becomes true
    /// on the field's first change and never goes back to false while this instance lives.
    /// </summary>
    public class ChangeObserver : ReactiveObject, IDisposable
    {
        /// <summary>
        /// Collects the helper returned by each ToPropertyEx call; disposing it unsubscribes all
        /// thirteen field watchers together.
        /// </summary>
        private readonly CompositeDisposable disposables;
        /// <summary>
        /// The watched object; WhenValueChanged needs it to raise INotifyPropertyChanged, otherwise
        /// no flag ever turns true.
        /// </summary>
        private readonly C3ServerConfiguration serverConfig;

        /// <summary>
        /// Subscriptions start here, so a change made to serverConfig before construction is never
        /// seen.
        /// </summary>
        public ChangeObserver(C3ServerConfiguration serverConfig)
        {
            this.serverConfig = serverConfig;
            disposables = new CompositeDisposable();
            InitSubscriptions();
        }

        /// <summary>
        /// Each flag's value comes from a Fody-generated helper; until its field emits, the
        /// property reads the bool default, false.
        /// </summary>
        [ObservableAsProperty] public bool IsNameChanged { get; }
        [ObservableAsProperty] public bool IsC3HostChanged { get; }
        [ObservableAsProperty] public bool IsC3PortChanged { get; }
        [ObservableAsProperty] public bool IsC3UsernameChanged { get; }
        [ObservableAsProperty] public bool IsC3PasswordChanged { get; }
        [ObservableAsProperty] public bool IsC3APITokenChanged { get; }
        [ObservableAsProperty] public bool IsMilestoneUsernameChanged { get; }
        [ObservableAsProperty] public bool IsMilestonePasswordChanged { get; }
        [ObservableAsProperty] public bool IsMilestonePortChanged { get; }
        [ObservableAsProperty] public bool IsMilestoneHostChanged { get; }
        [ObservableAsProperty] public bool IsAnalyticsEventPortChanged { get; }
        [ObservableAsProperty] public bool IsAuthenticationKindChanged { get; }
        [ObservableAsProperty] public bool IsNodeIdChanged { get; }

        /// <summary>
        /// Stops all flags from reacting to later edits; it does not dispose or alter serverConfig.
        /// </summary>
        public void Dispose()
        {
            disposables.Dispose();
        }

        private void InitSubscriptions()
        {
            // The initial values are not emitted; every later value is mapped to true, so any
            // emission counts as a change, including a repeat of the old value.
            serverConfig.WhenValueChanged(x => x.Name, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsNameChanged)
                .DisposeWith(disposables);

            // Example: setting C3Port from 80 to 8080 emits once, and IsC3PortChanged becomes true
            // and stays true.
            serverConfig.WhenValueChanged(x => x.C3Port, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsC3PortChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.C3Host, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsC3HostChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.C3Username, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsC3UsernameChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.C3Password, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsC3PasswordChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.C3APIToken, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsC3APITokenChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.MilestoneUsername, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsMilestoneUsernameChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.MilestonePassword, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsMilestonePasswordChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.MilestonePort, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsMilestonePortChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.AnalyticsEventPort, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsAnalyticsEventPortChanged)
                .DisposeWith(disposables);

            // Subscription order here differs from the property order above; each pipeline is
            // independent, so the order has no effect.
            serverConfig.WhenValueChanged(x => x.MilestoneHost, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsMilestoneHostChanged)
                .DisposeWith(disposables);

            serverConfig.WhenValueChanged(x => x.AuthenticationKind, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsAuthenticationKindChanged)
                .DisposeWith(disposables);

            // Every pipeline follows the same pattern, so watching a new field needs a new
            // property plus one more block like this.
            serverConfig.WhenValueChanged(x => x.NodeId, false)
                .Select(_ => true)
                .ToPropertyEx(this, vm => vm.IsNodeIdChanged)
                .DisposeWith(disposables);
        }
    }
}
