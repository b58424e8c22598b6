/*
 * Picker result that stores the chosen upsell as JSON in the result bundle. The parameterless
 * constructor writes nothing, and the view model uses it for a canceled result.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Ordering.Upsells.Views
{
    public sealed class UpsellPickerResult : Result
    {
        public UpsellPickerResult()
        {
        }

        public UpsellPickerResult(UpsellItem selectedUpsell)
        {
            if (selectedUpsell is null)
            {
                throw new ArgumentNullException(nameof(selectedUpsell));
            }

            SelectedUpsell = selectedUpsell;
        }

        public UpsellItem SelectedUpsell
        {
            get => FrameworkJsonSerializer.Deserialize<UpsellItem>(Bundle.GetString());
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value));
        }
    }
}
