/*
 * Carries the home screen's navigation arguments in the Parameters Bundle, keyed by property name,
 * and is marked for Newtonsoft.Json to rebuild through the annotated constructor.
 */
using FlexiMvvm.ViewModels;
using Newtonsoft.Json;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Serialization;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    [JsonObject]
    public class HomeParameters : Parameters
    {
        [JsonConstructor]
        public HomeParameters(
            bool startAnOrder,
            OrderReviewParameters orderReviewParameters = null)
        {
            StartAnOrder = startAnOrder;
            OrderReviewParameters = orderReviewParameters;
        }

        public bool StartAnOrder
        {
            get => Bundle.GetBool(default(bool), nameof(StartAnOrder));
            private set => Bundle.SetBool(value, nameof(StartAnOrder));
        }

        public OrderReviewParameters OrderReviewParameters
        {
            // Stored as a JSON string in the bundle; each read deserializes a new instance, so
            // changes to a returned object are not written back.
            get => FrameworkJsonSerializer.Deserialize<OrderReviewParameters>(Bundle.GetString(default, nameof(OrderReviewParameters)));
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value), nameof(OrderReviewParameters));
        }
    }
}
