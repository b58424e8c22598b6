/*
 * A navigation info item for an order's special instructions. All four constructors pass straight
 * through to the base item. The item switches between a full display, with a fixed subtitle and
 * the instruction text, and a reduced one.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;
using WelneRo.Framework.Resources;
using JetBrains.Annotations;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    public class SpecialInstructionInfoViewModel : NavigationInfoItemViewModel
    {
        public SpecialInstructionInfoViewModel([NotNull] Func<Task> primaryAction)
            : base(primaryAction)
        {
        }

        public SpecialInstructionInfoViewModel([NotNull] string title, [NotNull] Func<Task> primaryAction)
            : base(title, primaryAction)
        {
        }

        public SpecialInstructionInfoViewModel([NotNull] string subtitle, string description, [NotNull] Func<Task> primaryAction)
            : base(subtitle, description, primaryAction)
        {
        }

        public SpecialInstructionInfoViewModel([NotNull] string title, string subtitle, string description, Func<Task> primaryAction)
            : base(title, subtitle, description, primaryAction)
        {
        }

        public void SetSpecialInstructionText(string specialInstructionText)
        {
            // Null, empty or whitespace-only text counts as no instruction, and only IsFullInfo is
            // cleared. For example, passing "  " after earlier text sets IsFullInfo to false, but
            // the previous Subtitle and Description stay assigned.
            if (!string.IsNullOrWhiteSpace(specialInstructionText))
            {
                IsFullInfo = true;
                Subtitle = Strings.OrderReview_SpecialInstructions_Subtitle;
                Description = specialInstructionText;
                return;
            }

            IsFullInfo = false;
        }
    }
}
