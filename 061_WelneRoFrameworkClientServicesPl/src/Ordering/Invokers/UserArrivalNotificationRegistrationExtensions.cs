/*
 * Registers UserArrivalNotificationInvoker for arrival notifications, built from the client the
 * factory returns for the container's provider, and returns the container for chaining, as
 * OrderingContainerExtensions relies on.
 */
using System;
using FlexiMvvm.Ioc;

using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.UserArrivalNotification;
using WelneRo.Framework.Core.Services.Order.UserArrivalNotification;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public static class UserArrivalNotificationRegistrationExtensions
    {
        public static ISimpleIoc ConfigureUserArrivalNotificationUsingDefaultInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureUserArrivalNotification(
                r => new UserArrivalNotificationInvoker(
                    client.Invoke(r)));

            return ioc;
        }
    }
}
