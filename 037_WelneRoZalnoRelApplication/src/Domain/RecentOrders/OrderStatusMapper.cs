using System;
using OrderStatusClientEnum = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.OrderStatus;

namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    /// <summary>
    /// Method extensions for converting a client order status to an application state
    /// </summary>
    public static class OrderStatusMapper
    {
        /// <summary>
        /// Convert the client order status to an application state
        /// </summary>
        /// <param name="value">Client order status</param>
        /// <returns>Application order status</returns>
        public static OrderState ToApplicationEnum(this OrderStatusClientEnum value)
        {
            // Both mappers cover the same six statuses, so mapping one way and back gives the
            // original value.
            switch (value)
            {
                case OrderStatusClientEnum.Completed:
                    return OrderState.Completed;
                case OrderStatusClientEnum.Canceled:
                    return OrderState.Canceled;
                case OrderStatusClientEnum.Transmitting:
                    return OrderState.Transmitting;
                case OrderStatusClientEnum.Scheduled:
                    return OrderState.Scheduled;
                case OrderStatusClientEnum.PendingManualFire:
                    return OrderState.PendingManualFire;
                case OrderStatusClientEnum.InProgress:
                    return OrderState.InProgress;
                default:
                    // A status added on the client side throws here until it gets a case of its
                    // own.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Convert the application order status to a client order state
        /// </summary>
        /// <param name="value">Application order status</param>
        /// <returns>Client order status</returns>
        public static OrderStatusClientEnum ToClientEnum(this OrderState value)
        {
            // This is the inverse of ToApplicationEnum, and any new case has to go into both
            // switches.
            switch (value)
            {
                case OrderState.Completed:
                    return OrderStatusClientEnum.Completed;
                case OrderState.Canceled:
                    return OrderStatusClientEnum.Canceled;
                case OrderState.Transmitting:
                    return OrderStatusClientEnum.Transmitting;
                case OrderState.Scheduled:
                    return OrderStatusClientEnum.Scheduled;
                case OrderState.PendingManualFire:
                    return OrderStatusClientEnum.PendingManualFire;
                case OrderState.InProgress:
                    return OrderStatusClientEnum.InProgress;
                default:
                    // An undefined enum value cast from an integer throws instead of mapping to a
                    // default.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }
}
