/*
 * Turns FeeItem models into read-only display rows for the fee details screen. Each row copies the
 * name and description and formats the amount into text once.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Globalization.Formatters;
using System;
using System.Collections.Generic;
using System.Linq;


namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    public sealed class FeeDetailsItemViewModel : ViewModel
    {
        private FeeDetailsItemViewModel(
            string name,
            string description,
            double amount)
        {
            Name = name;
            Description = description;
            // AmountText is fixed once the row is built; it has no setter and raises no change
            // notification.
            AmountText = PriceFormatter.Format(amount);
        }

        public string Name { get; }

        public string Description { get; }

        public string AmountText { get; }

        public static FeeDetailsItemViewModel Create(FeeItem item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            return new FeeDetailsItemViewModel(item.Name, item.Description, item.Amount);
        }

        public static IReadOnlyCollection<FeeDetailsItemViewModel> CreateRange(
           IEnumerable<FeeItem> items)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            // ToList runs Create over every item right away, so a null element throws here rather
            // than later during display.
            return items.Select(Create).ToList();
        }
    }
}
