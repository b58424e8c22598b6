/*
 * Immutable row for one fee. The name and description are copied from a FeeItem, and the amount is
 * turned into text once, at construction, through PriceFormatter. The private constructor means
 * instances come only from Create or CreateRange, and both reject null input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Ordering.FeeDetails;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.Shared.FeeDetails
{
    public sealed class FeeDetailsItemViewModel : ViewModel
    {
        private FeeDetailsItemViewModel(string name, string description, double amount)
        {
            Name = name;
            Description = description;
            AmountText = PriceFormatter.Format(amount);
        }

        public string Name { get; }

        public string Description { get; }

        public string AmountText { get; }

        public static FeeDetailsItemViewModel Create(FeeItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return new FeeDetailsItemViewModel(item.Name, item.Description, item.Amount);
        }

        public static IReadOnlyCollection<FeeDetailsItemViewModel> CreateRange(IEnumerable<FeeItem> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            // ToList runs the mapping now, so a null element throws from Create during this call
            // rather than later.
            return items.Select(Create).ToList();
        }
    }
}
