/*
 * Input for the upsell picker: the groups to show, stored in the Bundle as JSON, and the product
 * ids to preselect, stored as a string array.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    public sealed class UpsellPickerParameters : Parameters
    {
        public UpsellPickerParameters(
            IEnumerable<UpsellGroup> upsellGroups,
            params string[] selectedProductIds)
        {
            if (upsellGroups == null) throw new ArgumentNullException(nameof(upsellGroups));
            UpsellGroups = upsellGroups.ToList();
            SelectedProductIds = selectedProductIds;
        }

        public IReadOnlyCollection<UpsellGroup> UpsellGroups
        {
            // Every read deserializes the JSON again and returns a fresh collection. The value
            // goes through NotNull both before and after deserializing.
            get => FrameworkJsonSerializer.Deserialize<IReadOnlyCollection<UpsellGroup>>(Bundle.GetString(null, nameof(UpsellGroups)).NotNull(nameof(UpsellGroups)))
                .NotNull(nameof(UpsellGroups));

            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(UpsellGroups));
        }

        public IReadOnlyCollection<string> SelectedProductIds
        {
            get => Bundle.GetStringArray(nameof(SelectedProductIds)).NotNull(nameof(SelectedProductIds));
            // Converted to an array because the Bundle stores string arrays. A constructor call
            // with no ids stores an empty array.
            private set => Bundle.SetStringArray(value.ToArray(), nameof(SelectedProductIds));
        }
    }
}
