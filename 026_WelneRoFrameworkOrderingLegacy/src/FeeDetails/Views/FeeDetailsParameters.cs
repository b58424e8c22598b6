/*
 * Carries the fee items to the fee details screen by storing them as a JSON string in the
 * parameters Bundle.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Serialization;
using WelneRo.Framework.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    public sealed class FeeDetailsParameters : Parameters
    {
        public FeeDetailsParameters(IEnumerable<FeeItem> serviceFeeItems)
        {
            if (serviceFeeItems == null) throw new ArgumentNullException(nameof(serviceFeeItems));
            ServiceFeeItems = serviceFeeItems.ToList();
        }

        public IReadOnlyCollection<FeeItem> ServiceFeeItems
        {
            // Each read deserializes the stored JSON again, so every call returns a new
            // collection. Read it once and keep the result rather than reading it repeatedly.
            get => FrameworkJsonSerializer.Deserialize<IReadOnlyCollection<FeeItem>>(Bundle.GetString(null, nameof(ServiceFeeItems)).NotNull(nameof(ServiceFeeItems)))
                .NotNull(nameof(ServiceFeeItems));

            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(ServiceFeeItems));
        }
    }
}
