/*
 * Turns FeeItem records into display rows for the fee details list, and formats each amount into
 * text once, when the row is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Globalization.Formatters;

namespace WelneRo.Framework.Ordering.FeeDetails.Views;

public sealed class FeeDetailsItemViewModel : ViewModel
{
    public string Name { get; }

    public string Description { get; }

    public string AmountText { get; }

    private FeeDetailsItemViewModel(string name, string description, double amount)
    {
        Name = name;
        Description = description;
        // The amount is formatted once here, and the row keeps only the text.
        AmountText = PriceFormatter.Format(amount);
    }

    public static FeeDetailsItemViewModel Create(FeeItem item)
    {
        if (item == null)
            throw new ArgumentNullException(nameof(item));

        return new FeeDetailsItemViewModel(item.Name, item.Description, item.Amount);
    }

    public static IReadOnlyCollection<FeeDetailsItemViewModel> CreateRange(IEnumerable<FeeItem> items)
    {
        if (items == null)
            throw new ArgumentNullException(nameof(items));

        // ToList runs Create on every item right away, so a null element throws here rather than
        // when the list is read later.
        return items
            .Select(Create)
            .ToList();
    }
}
