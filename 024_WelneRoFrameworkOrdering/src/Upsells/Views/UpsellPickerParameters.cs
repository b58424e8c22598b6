/*
 * Carries the upsell list into the picker by storing it as a JSON string in the parameters bundle.
 * The constructor copies the sequence once, and the getter deserializes a new collection on every
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Ordering.Upsells.Views
{
    public sealed class UpsellPickerParameters : Parameters
    {
        public UpsellPickerParameters(IEnumerable<UpsellItem> upsells)
        {
            if (upsells is null)
            {
                throw new ArgumentNullException(nameof(upsells));
            }

            Upsells = upsells.ToList();
        }

        public IReadOnlyCollection<UpsellItem> Upsells
        {
            get => FrameworkJsonSerializer.Deserialize<IReadOnlyCollection<UpsellItem>>(Bundle.GetString());
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value));
        }
    }
}
