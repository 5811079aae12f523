/*
 * Validates a C3ConfigWrapper snapshot with FluentValidation. Host and port are checked on every
 * validation run; username and password are checked only when the view model reports that field
 * changed or IgnoreEmptyFlag is false. Each When condition is evaluated at validation time, so it
 * reads the view model's flags and IgnoreEmptyFlag as they are at that moment. Failures carry an
 * error code that groups them as networking ("1") or credentials ("2").
 */
using FluentValidation;
using FluentValidation.Results;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using System;
using System.Linq;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;

namespace RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Validation
{
    //RENMETIX server settingscontrol validation
    public class C3ConfigValidator : AbstractValidator<C3ConfigWrapper>
    {
        // Validation result outputs
        public const string NetworkingError = "1";
        /// <summary>
        /// Both the username and password rules report this same code, so a code alone cannot tell
        /// which credential failed.
        /// </summary>
        public const string CredentialsError = "2";

        // Options which can be used to suppress validation of fields initialized to emptry strings
        public bool IgnoreEmptyFlag { get; set; } = true;

        /// <summary>
        /// The view model is captured by the When lambdas and read again on every Validate call.
        /// </summary>
        public C3ConfigValidator(C3ConfigurationViewModel viewModel)
        {

            //Host and port are validated always on each change.
            RuleFor(config => config.C3Host)
                .Must(IsValidURLWithHttp).WithMessage(Strings.ServerValidationHostError)
                .WithErrorCode(NetworkingError);

            RuleFor(config => config.C3Port)
                .Must(IsValidPort).WithMessage(Strings.ServerValidationPortError)
                .WithErrorCode(NetworkingError);


            //Exception on when statement - don't add when other rules on the same field (or dependent)
            When(config =>
                    viewModel.IsUsernameChanged ||
                    !IgnoreEmptyFlag,
                () =>
                {
                    // Example: with IgnoreEmptyFlag true and the view model's IsUsernameChanged
                    // false, an empty username produces no error.
                    RuleFor(config => config.C3Username)
                        .Must(name => !string.IsNullOrWhiteSpace(name)).WithMessage(Strings.ServerValidationUsernameError)
                        .WithErrorCode(CredentialsError);
                });

            When(config =>
                    viewModel.IsPasswordChanged ||
                    !IgnoreEmptyFlag,
                () =>
                {
                    RuleFor(config => config.C3Password)
                        .Must(pw => !string.IsNullOrWhiteSpace(pw)).WithMessage(Strings.ServerValidationPasswordError)
                        .WithErrorCode(CredentialsError);
                });
        }

        private static bool IsValidURLWithHttp(string url)
        {
            Uri uriResult;
            return Uri.TryCreate(url, UriKind.Absolute, out uriResult)
                   && (uriResult?.Scheme == Uri.UriSchemeHttp || uriResult?.Scheme == Uri.UriSchemeHttps);
        }

        private static bool IsValidPort(string port)
        {
            int portNumber;
            // int.TryParse accepts surrounding whitespace and a sign, so " 443" passes; "0",
            // "70000" and "abc" fail the range or parse check.
            return int.TryParse(port, out portNumber) && Enumerable.Range(1, 65535).Contains(portNumber);
        }
    }

    /// <summary>
    /// Plain string snapshot of the C3 fields; ports stay strings so non-numeric input reaches the
    /// port rule instead of failing earlier.
    /// </summary>
    public class C3ConfigWrapper
    {
        public string C3Host { get; set; }
        public string C3Port { get; set; }
        public string C3Username { get; set; }
        public string C3Password { get; set; }
    }

}
