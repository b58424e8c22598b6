/*
 * Carries fee items to the fee details screen by storing them as JSON text in the parameters
 * Bundle, under the property's name. The constructor rejects null and serializes once. Each read
 * of ServiceFeeItems deserializes a fresh collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.Framework.Serialization;
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.Shared.FeeDetails
{
    public sealed class FeeDetailsParameters : Parameters
    {
        public FeeDetailsParameters(IEnumerable<FeeItem> serviceFeeItems)
        {
            if (serviceFeeItems == null)
            {
                throw new System.ArgumentNullException(nameof(serviceFeeItems));
            }

            // The sequence is materialized into a list before it is serialized.
            ServiceFeeItems = serviceFeeItems.ToList();
        }

        public IReadOnlyCollection<FeeItem> ServiceFeeItems
        {
            get
            {
                var feeItemsString = Bundle.GetString(null, nameof(ServiceFeeItems)).NotNull();

                return FrameworkJsonSerializer.Deserialize<IReadOnlyCollection<FeeItem>>(feeItemsString).NotNull();
            }

            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(ServiceFeeItems));
        }
    }
}
