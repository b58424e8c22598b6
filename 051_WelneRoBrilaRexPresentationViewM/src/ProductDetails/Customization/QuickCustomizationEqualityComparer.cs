/*
 * Compares quick-customization groupings and their items by group title and item Id. This lets the
 * view model tell whether a rebuilt list has the same shape as the current one.
 */
using WelneRo.BrilaRex.Presentation.Shared;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization
{
    public class QuickCustomizationEqualityComparer
        : EqualityComparer<IGrouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>>,
            IEqualityComparer<IGrouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>>,
            IEqualityComparer<QuickProductCustomizationItemViewModel>
    {
        public override bool Equals(IGrouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel> x, IGrouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel> y)
        {
            // Titles are compared ordinally, ignoring case. The items must then match one by one
            // in order, using the item comparison below.
            if (!string.Equals(x.Key.Title, y.Key.Title, System.StringComparison.OrdinalIgnoreCase)) return false;

            return x.SequenceEqual(y, this);
        }

        public bool Equals(QuickProductCustomizationItemViewModel x, QuickProductCustomizationItemViewModel y)
        {
            // Items match when their Ids are equal ignoring case. Other state is not compared, so
            // changed prices or flags still count as equal.
            return string.Equals(x.Id, y.Id, System.StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode(IGrouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel> obj)
        {
            // The key hash is OR-ed with the sum of the item hashes, and unchecked lets that sum
            // wrap on overflow.
            return obj.Key.GetHashCode() | obj.Aggregate(0, (h, m) => unchecked(h + GetHashCode(m)));
        }

        public int GetHashCode(QuickProductCustomizationItemViewModel obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
