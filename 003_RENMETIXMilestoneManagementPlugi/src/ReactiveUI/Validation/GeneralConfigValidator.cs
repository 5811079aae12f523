/*
 * Validates a GeneralConfigWrapper with one rule: Name must contain a non-whitespace character, so
 * null, "" and "   " all fail with error code "1" and the localized name message.
 */
using FluentValidation;
using RENMETIX.Milestone.ManagementPlugin.Properties;

namespace RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Validation
{
    //General settings control validation
    public class GeneralConfigValidator : AbstractValidator<GeneralConfigWrapper>
    {
        // Validation result output
        public const string NameError = "1";

        public GeneralConfigValidator()
        {
            // Unlike the server validators, this rule has no When condition, so an untouched empty
            // name fails straight away.
            RuleFor(config => config.Name)
                .Must(name => !string.IsNullOrWhiteSpace(name)).WithMessage(Strings.ServerValidationNameError)
                .WithErrorCode(NameError);
        }
    }

    public class GeneralConfigWrapper
    {
        public string Name { get; set; }
    }
}
