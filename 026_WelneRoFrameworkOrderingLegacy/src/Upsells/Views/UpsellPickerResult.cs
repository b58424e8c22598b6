/*
 * Result returned by the upsell picker, holding the chosen items as JSON in the Bundle. The
 * constructor copies the input into a list before it is serialized.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    public sealed class UpsellPickerResult : Result
    {
        public UpsellPickerResult(IEnumerable<UpsellGroupItem> selectedUpsells)
        {
            if (selectedUpsells == null) throw new ArgumentNullException(nameof(selectedUpsells));
            SelectedUpsells = selectedUpsells.ToList();
        }

        public IReadOnlyCollection<UpsellGroupItem> SelectedUpsells
        {
            // Each read deserializes again, so repeated reads return separate lists with equal
            // contents.
            get => FrameworkJsonSerializer.Deserialize<IReadOnlyCollection<UpsellGroupItem>>(Bundle.GetString(null, nameof(SelectedUpsells)));
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(SelectedUpsells));
        }
    }
}
