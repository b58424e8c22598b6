/*
 * Carries fee items and an optional title to the fee details screen in the parameters bundle, and
 * stores the items there as a JSON string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using FlexiMvvm.Bundles;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Ordering.FeeDetails.Views;

public sealed class FeeDetailsParameters : Parameters
{
    public FeeDetailsParameters(IEnumerable<FeeItem> serviceFeeItems)
    {
        if (serviceFeeItems == null)
            throw new ArgumentNullException(nameof(serviceFeeItems));

        // Copies the sequence into a list once, before the setter serializes it.
        ServiceFeeItems = serviceFeeItems.ToList();
    }

    public IReadOnlyCollection<FeeItem> ServiceFeeItems
    {
        // Deserializes the stored JSON on every read, so each access returns a new collection.
        get => FrameworkJsonSerializer.Deserialize<IReadOnlyCollection<FeeItem>>(Bundle.GetString(null, "ServiceFeeItems").NotNull(nameof(ServiceFeeItems))).NotNull(nameof(ServiceFeeItems));
        private set => Bundle.SetString(FrameworkJsonSerializer.Serialize<IReadOnlyCollection<FeeItem>>(value), "ServiceFeeItems");
    }

    public string Title => Bundle.GetString(null, "Title");
}
