using System;
using System.Linq;
using System.Reactive.Linq;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Validation;
using ReactiveUI;
using Splat;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration
{
    /// <summary>
    /// The "General Settings" part of a server configuration: its name.
    /// </summary>
    public class GeneralConfigurationViewModel : ReactiveObject
    {
        private readonly GeneralConfigValidator validator = new GeneralConfigValidator();

        private string _name = string.Empty;
        private string _nameErrorMessage = string.Empty;

        /// <summary>
        /// In update mode the name follows the working copy of the selected item.
        /// </summary>
        public GeneralConfigurationViewModel(bool isUpdate)
        {
            if (isUpdate)
            {
                var workingCopy = Locator.Current.GetService<C3ServerConfiguration>("workingCopy");
                workingCopy.WhenAnyValue(x => x.Name).Subscribe(name => Name = name);
            }

            // The name is checked on each edit, not while it is still untouched.
            this.WhenAnyValue(x => x.Name).Skip(1).Subscribe(_ => Validate());
        }

        public string Name
        {
            get => _name;
            set => this.RaiseAndSetIfChanged(ref _name, value);
        }

        /// <summary>
        /// Empty while the name is valid.
        /// </summary>
        public string NameErrorMessage
        {
            get => _nameErrorMessage;
            set => this.RaiseAndSetIfChanged(ref _nameErrorMessage, value);
        }

        private void Validate()
        {
            var result = validator.Validate(new GeneralConfigWrapper { Name = Name });

            NameErrorMessage = result.Errors.FirstOrDefault(e => e.ErrorCode == GeneralConfigValidator.NameError)?.ErrorMessage ?? string.Empty;
        }
    }
}
