using System;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Domain.OrderOptions
{
    public static class HandoffModeMapper
    {
        /// <summary>
        /// PickUp maps to PickUpWindow and Dispatch to Dispatch. Any other delivery mode throws.
        /// </summary>
        public static HandoffMode ToDomain(this DeliveryMode value)
        {
            switch (value)
            {
                case DeliveryMode.PickUp:
                    return HandoffMode.PickUpWindow;
                case DeliveryMode.Dispatch:
                    return HandoffMode.Dispatch;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }
}
