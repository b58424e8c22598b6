/*
 * Checks the table number typed on the table side screen against the configured length limits.
 * Failures are reported under the NumberItemViewModel property name, the key the view model reads
 * from its Errors dictionary.
 */
using FluentValidation;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber
{
    public class TableSideNumberValidator : AbstractValidator<TableSideNumberViewModel>
    {
        public TableSideNumberValidator(ITableSideConfig tableSideConfig)
        {
            // Stops at the first failing rule, so at most one message is reported. With the
            // default limits of 3 and 3, "12" fails the minimum rule and "1234" fails the maximum
            // rule.
            CascadeMode = CascadeMode.StopOnFirstFailure;

            RuleFor(viewModel => viewModel.NumberItemViewModel.Text)
                .MinimumLength(tableSideConfig.TableSideNumberMinLength).WithMessage(
                    string.Format(Strings.TableSideNumber_Validation_RequiredLength_Format,
                        tableSideConfig.TableSideNumberMinLength))
                .MaximumLength(tableSideConfig.TableSideNumberMaxLength).WithMessage(
                    string.Format(Strings.TableSideNumber_Validation_RequiredLength_Format,
                        tableSideConfig.TableSideNumberMinLength))
                .OverridePropertyName(nameof(TableSideNumberViewModel.NumberItemViewModel));
        }
    }
}
