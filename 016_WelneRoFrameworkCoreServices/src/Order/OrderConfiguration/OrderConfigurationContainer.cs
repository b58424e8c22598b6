/*
 * Keeps order configurations in memory, keyed by request id with a fixed prefix, behind a
 * Task-based interface whose methods all finish synchronously. A change of user context, signalled
 * by ContextChanged, clears every stored configuration, so values last only within one user
 * context. GetOrCreateValueAsync does not store what its factory builds; callers keep a new value
 * by passing it to SetValueAsync.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Order.OrderConfiguration
{
   public class OrderConfigurationContainer : IOrderConfigurationContainer
   {
      private const string ComboProductIdentifier = "OrderConfiguration_v2";

      private IDisposable _userContextSubscription;
      private Dictionary<string, OrderConfiguration> _configurations = new Dictionary<string, OrderConfiguration>();

      protected TimeSpan ExpirationTime { get; } = TimeSpan.FromDays(1);

      public OrderConfigurationContainer(IUserContextContainer userContextContainer)
      {
         _userContextSubscription = userContextContainer.ContextChanged.Subscribe(OnContextChanged);
      }

      public Task<bool> TryGetValueAsync<TOrderConfiguration>(
         string requestId,
         out TOrderConfiguration result)
         where TOrderConfiguration : OrderConfiguration
      {
         var key = FormatKey(requestId);
         if (_configurations.TryGetValue(key, out var orderConfigurationModel))
         {
            // A stored value of a different configuration type casts to null, yet the method still
            // returns true.
            result = orderConfigurationModel as TOrderConfiguration;
            return Task.FromResult(true);
         }

         result = default(TOrderConfiguration);
         return Task.FromResult(false);
      }

      public Task<TOrderConfiguration> GetOrCreateValueAsync<TOrderConfiguration>(
         string requestId,
         Func<TOrderConfiguration> factory)
         where TOrderConfiguration : OrderConfiguration
      {
         var key = FormatKey(requestId);
         TOrderConfiguration config = default(TOrderConfiguration);

         if (_configurations.TryGetValue(key, out var configModel))
         {
            // The factory runs only when the key is absent; a stored value of the wrong type
            // yields null without calling it, and a null factory also yields null.
            config = configModel as TOrderConfiguration;
         }
         else
         {
            config = factory?.Invoke();
         }

         return Task.FromResult(config);
      }

      public Task SetValueAsync<TOrderConfiguration>(
         string requestId,
         TOrderConfiguration state)
         where TOrderConfiguration : OrderConfiguration
      {
         var key = FormatKey(requestId);
         // Overwrites any value already stored under the key.
         _configurations[key] = state;

         return Task.CompletedTask;
      }

      public Task RemoveValueAsync(string requestId)
      {
         var key = FormatKey(requestId);
         _configurations.Remove(key);

         return Task.CompletedTask;
      }

      private string FormatKey(string requestId)
      {
         // Example: requestId "r1" gives the key "OrderConfiguration_v2_r1"; null and empty ids
         // share one key.
         return $"{ComboProductIdentifier}_{requestId}";
      }

      private void OnContextChanged(Unit obj)
      {
         _configurations.Clear();
      }
   }
}
