/*
 * Treats two option items as equal when their Id strings match, ignoring case with ordinal rules,
 * and hashes Id the same way so hash-based collections agree with Equals.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options
{
    public class OptionItemEqualityComparer : IEqualityComparer<OptionItemViewModel>
    {
        public bool Equals(OptionItemViewModel x, OptionItemViewModel y)
        {
            return string.Equals(x.Id, y.Id, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(OptionItemViewModel obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Id);
        }
    }
}
