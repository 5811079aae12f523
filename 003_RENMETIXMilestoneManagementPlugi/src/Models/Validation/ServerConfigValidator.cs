/*
 * Checks a C3ServerConfiguration with FluentValidation rules and returns failures keyed by error
 * code. The constructor registers the rules once, and the rules for usernames, passwords and the
 * Milestone host sit inside conditions. Those conditions read the change observer and the two
 * ignore flags each time validation runs. Callers set the flags and then call ValidateAsync, which
 * runs the base validator and merges failures that share a code into one entry.
 */
using System.Linq;
using FluentValidation;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using System;
using System.Collections.Generic;

namespace RENMETIX.Milestone.ManagementPlugin.Models.Validation
{
    public class ServerConfigValidator : AbstractValidator<C3ServerConfiguration>
    {
        /// <summary>
        /// These codes are grouping keys shared by several rules. For example, C3Host and C3Port
        /// both report "2", so their failures merge into one result entry.
        /// </summary>
        public const string NameError = "1";
        public const string C3NetworkingError = "2";
        public const string C3CredentialsError = "3";
        public const string MilestoneNetworkingError = "4";
        public const string MilestoneCredentialsError = "5";
        public const string AnalyticsEventPortError = "6";

        /// <summary>
        /// Read when validation runs, not when rules are built. While true, a blank credential or
        /// Milestone host fails only after the observer reports that field as changed, and setting
        /// it to false enforces those rules regardless.
        /// </summary>
        public bool IgnoreEmptyC3ServerConfigFlag { get; set; } = true;
        public bool IgnoreEmptyMilestoneConfigFlag { get; set; } = true;

        /// <summary>
        /// The condition lambdas capture the observer, so its state at each ValidateAsync call
        /// decides which conditional rules take part.
        /// </summary>
        public ServerConfigValidator(ChangeObserver dirtyObserver)
        {
            RuleFor(config => config.Name)
                .Must(name => !string.IsNullOrWhiteSpace(name))
                .WithMessage(Strings.ServerValidationNameError)
                .WithErrorCode(NameError);

            // The host must be an absolute http or https URI, so a bare name or an ftp address
            // fails.
            RuleFor(config => config.C3Host)
                .Must(IsValidURLWithHttp)
                .WithMessage(Strings.ServerValidationHostError)
                .WithErrorCode(C3NetworkingError);

            RuleFor(config => config.C3Port)
                .Must(IsValidPort)
                .WithMessage(Strings.ServerValidationPortError)
                .WithErrorCode(C3NetworkingError);

            When(_ => dirtyObserver.IsC3UsernameChanged || !IgnoreEmptyC3ServerConfigFlag, () =>
            {
                RuleFor(config => config.C3Username)
                    .Must(name => !string.IsNullOrWhiteSpace(name))
                    .WithMessage(Strings.ServerValidationUsernameError)
                    .WithErrorCode(C3CredentialsError);
            });

            When(_ => dirtyObserver.IsC3PasswordChanged || !IgnoreEmptyC3ServerConfigFlag, () =>
            {
                RuleFor(config => config.C3Password)
                    .Must(pw => !string.IsNullOrWhiteSpace(pw))
                    .WithMessage(Strings.ServerValidationPasswordError)
                    .WithErrorCode(C3CredentialsError);
            });

            When(_ => dirtyObserver.IsMilestoneHostChanged || !IgnoreEmptyMilestoneConfigFlag, () =>
            {
                RuleFor(config => config.MilestoneHost)
                    .Must(host => !string.IsNullOrWhiteSpace(host))
                    .WithMessage(Strings.ServerValidationMilestoneHostError)
                    .WithErrorCode(MilestoneNetworkingError);
            });

            // The port is checked unconditionally, so an empty Milestone port fails even while the
            // ignore flag hides an empty host.
            RuleFor(config => config.MilestonePort)
                .Must(IsValidPort)
                .WithMessage(Strings.ServerValidationPortError)
                .WithErrorCode(MilestoneNetworkingError);

            When(_ => dirtyObserver.IsMilestoneUsernameChanged || !IgnoreEmptyMilestoneConfigFlag, () =>
            {
                RuleFor(config => config.MilestoneUsername)
                    .Must(name => !string.IsNullOrWhiteSpace(name))
                    .WithMessage(Strings.ServerValidationUsernameError)
                    .WithErrorCode(MilestoneCredentialsError);
            });

            When(_ => dirtyObserver.IsMilestonePasswordChanged || !IgnoreEmptyMilestoneConfigFlag, () =>
            {
                RuleFor(config => config.MilestonePassword)
                    .Must(pw => !string.IsNullOrWhiteSpace(pw))
                    .WithMessage(Strings.ServerValidationPasswordError)
                    .WithErrorCode(MilestoneCredentialsError);
            });

            RuleFor(config => config.AnalyticsEventPort)
                .Must(IsValidPort)
                .WithMessage(Strings.ServerValidationPortError)
                .WithErrorCode(AnalyticsEventPortError);
        }

        /// <summary>
        /// Groups failures by error code, so the result has at most one entry per category. The
        /// first message for a code is kept and each later failure with the same code appends ",
        /// [...]". For example, a bad RENMETIX host plus a bad RENMETIX port gives one "2" entry: the
        /// host message followed by ", [...]". An empty dictionary means every active rule passed.
        /// </summary>
        public new async System.Threading.Tasks.Task<Dictionary<string, string>> ValidateAsync(C3ServerConfiguration config)
        {
            // The new modifier hides the base method rather than overriding it. A caller holding
            // this object as an AbstractValidator therefore gets the ungrouped ValidationResult.
            var validationResult = await base.ValidateAsync(config);
            Dictionary<string, string> result = new Dictionary<string, string>();

            // Failures arrive in rule registration order, so the message kept for a shared code
            // comes from the earliest failing rule.
            validationResult.Errors.ToList().ForEach(error =>
            {
                if (!result.ContainsKey(error.ErrorCode))
                    result[error.ErrorCode] = error.ErrorMessage;
                else
                    result[error.ErrorCode] += ", [...]";
            });

            return result;
        }

        private static bool IsValidURLWithHttp(string url)
        {
            // TryCreate rejects relative strings, so "server01" returns false before the scheme is
            // checked.
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri resultURI))
                return false;

            return resultURI?.Scheme == Uri.UriSchemeHttp || resultURI?.Scheme == Uri.UriSchemeHttps;
        }

        private static bool IsValidURL(string url) => Uri.TryCreate(url, UriKind.Absolute, out _);
        /// <summary>
        /// Accepts integers 1 through 65535 inclusive. "8080" passes, while "0", "65536", "-1",
        /// empty or null fail.
        /// </summary>
        private static bool IsValidPort(string port) => int.TryParse(port, out int p) && Enumerable.Range(1, 65535).Contains(p);
    }
}
