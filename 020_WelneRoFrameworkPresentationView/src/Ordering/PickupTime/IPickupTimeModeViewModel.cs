/*
 * Exposes one pickup time mode, a validity flag and a builder for the matching set-pickup-time
 * request.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public interface IPickupTimeModeViewModel
    {
        TimeMode TimeMode { get; }

        bool IsValid { get; }

        SetPickupTimeRequest GetPickupTimeRequest();
    }
}
