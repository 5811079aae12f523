/*
 * Validates a MilestoneConfigWrapper with FluentValidation. Port and event port are checked on
 * every run; host, username and password are checked only when the matching view model flag is set
 * or IgnoreEmptyFlag is false, which lets empty fields pass until they are touched. Each When
 * condition is evaluated at validation time against the view model's current flags. Failures are
 * grouped by error code: networking ("1") for host and port, credentials ("2") for username and
 * password, and event port ("3") on its own.
 */
using FluentValidation;
using FluentValidation.Results;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using System;
using System.Linq;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;

namespace RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Validation
{
    //Milestone server settingscontrol validation
    public class MilestoneConfigValidator : AbstractValidator<MilestoneConfigWrapper>
    {
        // Validation result outputs
        public const string NetworkingError = "1";
        /// <summary>
        /// Shared by the username and password rules.
        /// </summary>
        public const string CredentialsError = "2";
        /// <summary>
        /// Keeps event-port failures separate from the main port, which reports NetworkingError.
        /// </summary>
        public const string EventPortError = "3";

        // Options which can be used to suppress validation of fields initialized to emptry strings
        public bool IgnoreEmptyFlag { get; set; } = true;

        /// <summary>
        /// The view model is captured by the When lambdas and read again on every Validate call.
        /// </summary>
        public MilestoneConfigValidator(MilestoneConfigurationViewModel viewModel)
        {

            //Port is validated always on each change.
            When(config =>
                    viewModel.IsHostChanged ||
                    !IgnoreEmptyFlag,
                () =>
                {
                    // Only non-whitespace is required here; unlike the C3 host, no URI or scheme
                    // check is made.
                    RuleFor(config => config.Host)
                        .Must(host => !string.IsNullOrWhiteSpace(host)).WithMessage(Strings.ServerValidationMilestoneHostError)
                        .WithErrorCode(NetworkingError);
                });

            // No When wrapper, so an empty port fails even before the user edits it.
            RuleFor(config => config.Port)
                .Must(IsValidPort).WithMessage(Strings.ServerValidationPortError)
                .WithErrorCode(NetworkingError);


            //Exception on when statement - don't add when other rules on the same field (or dependent)
            When(config =>
                    viewModel.IsUsernameChanged ||
                    !IgnoreEmptyFlag,
                () =>
                {
                    // Example: setting IgnoreEmptyFlag to false makes an untouched empty username
                    // fail with code "2".
                    RuleFor(config => config.Username)
                        .Must(name => !string.IsNullOrWhiteSpace(name)).WithMessage(Strings.ServerValidationUsernameError)
                        .WithErrorCode(CredentialsError);
                });

            When(config =>
                    viewModel.IsPasswordChanged ||
                    !IgnoreEmptyFlag,
                () =>
                {
                    // Same pattern as the username rule, tied to the view model's
                    // IsPasswordChanged flag.
                    RuleFor(config => config.Password)
                        .Must(pw => !string.IsNullOrWhiteSpace(pw)).WithMessage(Strings.ServerValidationPasswordError)
                        .WithErrorCode(CredentialsError);
                });

            // Uses the same 1 to 65535 check as Port, but reports code "3".
            RuleFor(config => config.EventPort)
                .Must(IsValidPort).WithMessage(Strings.ServerValidationPortError)
                .WithErrorCode(EventPortError);
        }

        /// <summary>
        /// Example: "80" passes; "0", "65536" and "" fail.
        /// </summary>
        private static bool IsValidPort(string port)
        {
            int portNumber;
            return int.TryParse(port, out portNumber) && Enumerable.Range(1, 65535).Contains(portNumber);
        }
    }

    /// <summary>
    /// String snapshot of the Milestone fields, validated as a whole on each call.
    /// </summary>
    public class MilestoneConfigWrapper
    {
        public string Host { get; set; }
        public string Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string EventPort { get; set; }
    }

}
