/*
 * Checks a combo wizard step view model: once a product completes the step, it keeps the product
 * id and stays active after being set inactive. Its accessibility label joins the step number and
 * the product name.
 */
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;
using WelneRo.Framework.Core.Services;
using WelneRo.Framework.Core.Services.ComboBundle;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class ComboWizardStepTests
    {
        [Fact]
        public void Completed_step_shows_its_product_and_stays_active()
        {
            var step = StepSelectorItemViewModel.Create(new ComboBundleItem("s2", "Main", null, null), "2");
            step.SetActiveState(true);

            // Completed between the two SetActiveState calls, so the later false call must not
            // clear IsActive.
            step.Complete(new ComboBundleMenuItem("p1", "Burger", null, default, new Images { ThumbnailUrl = "t.png" }, null));
            step.SetActiveState(false);

            Assert.True(step.IsActive);
            Assert.Equal("p1", step.ProductId);
            // Example: step "2" with product "Burger" gives "Step 2, Burger".
            Assert.Equal("Step 2, Burger", step.AccessibilityDecorator.ItemAccessibilityDescriptor.Label);
        }
    }
}
