/*
 * Builds the display title of a modifier group, appending localized text that says how many
 * options may or must be chosen. The group's SelectionConstraints picks one of four resource
 * templates, which is filled from Constraints. The result is then wrapped by a common title
 * template.
 */
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Application.Services.Menu.Extensions
{
    public static class ModifiersGroupExtensions
    {
        public static string GetNameWithConstraints(this ModifiersGroup modifiersGroup)
        {
            // Each of the four handled values needs Constraints to be set; any other value falls
            // through to the bare name.
            if (modifiersGroup.SelectionConstraints == SelectionConstraints.UpperLimitOnly)
            {
                // Max choices selectable
                var constraints = string.Format(Strings.ProductDetails_ModifiersGroup_Constraint_UpperLimitOnly, modifiersGroup.Constraints.MaxSelects);
                return FormatTitle(modifiersGroup.Name, constraints);
            }
            else if (modifiersGroup.SelectionConstraints == SelectionConstraints.LowerLimitOnly)
            {
                // Min choices required
                var constraints = string.Format(Strings.ProductDetails_ModifiersGroup_Constraint_LowerLimitOnly, modifiersGroup.Constraints.MinSelects);
                return FormatTitle(modifiersGroup.Name, constraints);
            }
            else if (modifiersGroup.SelectionConstraints == SelectionConstraints.StrictQuantity)
            {
                // A strict quantity reuses MaxSelects as the exact count.
                var constraints = string.Format(Strings.ProductDetails_ModifiersGroup_Constraint_StrictQuantity, modifiersGroup.Constraints.MaxSelects);
                return FormatTitle(modifiersGroup.Name, constraints);
            }
            else if (modifiersGroup.SelectionConstraints == SelectionConstraints.LowerAndUpperLimit)
            {
                // MinSelects fills placeholder {0} and MaxSelects fills {1}; with limits of 1 and
                // 3, the template receives 1 and then 3.
                var constraints = string.Format(Strings.ProductDetails_ModifiersGroup_Constraint_LowerAndUpperLimit, modifiersGroup.Constraints.MinSelects, modifiersGroup.Constraints.MaxSelects);
                return FormatTitle(modifiersGroup.Name, constraints);
            }

            return modifiersGroup.Name;
        }

        private static string FormatTitle(string modifierGroupTitle, string constraintString)
        {
            // The group name goes into {0} and the constraint text into {1} of the format
            // resource.
            return string.Format(Strings.ProductDetails_ModifiersGroup_Constraint_Format, modifierGroupTitle, constraintString);
        }
    }
}
