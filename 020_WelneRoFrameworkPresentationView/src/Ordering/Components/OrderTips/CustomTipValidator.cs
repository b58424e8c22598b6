/*
 * Checks the custom tip text typed into CustomTipsViewModel with FluentValidation. The check
 * passes for empty text or text that parses to a non-negative double. Any other text gets the
 * custom tip error message, reported under the TipsTextInputViewModel property name.
 */
using FluentValidation;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class CustomTipValidator : AbstractValidator<CustomTipsViewModel>
    {
        public CustomTipValidator()
        {
            RuleFor(customTipsViewModel => customTipsViewModel.TipsTextInputViewModel)
                .Must(customTipsViewModel => CheckTip(customTipsViewModel.Text))
                .WithMessage(Strings.Tips_AddCustom_Error)
                .OverridePropertyName(nameof(CustomTipsViewModel.TipsTextInputViewModel));
        }

        private bool CheckTip(string tipValue)
        {
            // An empty or null entry is accepted here. "abc" fails the parse, and "-1" parses but
            // fails the >= 0 check. Parsing uses the current culture.
            return string.IsNullOrEmpty(tipValue) || double.TryParse(tipValue, out var customTip) && customTip >= 0;
        }
    }
}
