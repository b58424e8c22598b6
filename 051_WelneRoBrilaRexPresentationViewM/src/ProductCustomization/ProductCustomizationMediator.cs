/*
 * Keeps product customization state in a memory cache keyed by string identifiers, so it can be
 * stored once and read back later by key. SetNewProductInfoAsync makes a fresh GUID key and stores
 * the container through SetCurrentProductInfoAsync, and GetCurrentProductInfoAsync reads it back
 * by that key. On store, and on read when makeCopy is set, the container is rebuilt. Its
 * CurrentProductInfo is deep-cloned through a JSON round trip, while Product is carried over as
 * is. Without makeCopy, the object comes straight from the cache.
 */
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationMediator : IProductCustomizationMediator
    {
        /// <summary>
        /// Passed as the expiry for every entry added by SetCurrentProductInfoAsync.
        /// </summary>
        private readonly TimeSpan _cachingTime = TimeSpan.FromHours(1);
        private ICacheService _memoryCache;

        public ProductCustomizationMediator(WelneRo.Framework.Infrastructure.Cache.CacheFactory.ICacheFactory cacheFactory)
        {
            _memoryCache = cacheFactory.CreateMemoryCacheService();
        }

        public Task ClearAsync() => _memoryCache.ClearAsync();

        public async Task<ProductCustomizationContainer> GetCurrentProductInfoAsync(string identifier, bool makeCopy = false)
        {
            var container = await _memoryCache.GetAsync<ProductCustomizationContainer>(identifier);
            // A missing entry or makeCopy false returns the cache result untouched. Otherwise the
            // caller gets a new container whose CurrentProductInfo is a clone, so changes to it
            // leave the stored state alone.
            if (container != null & makeCopy)
            {
                container = new ProductCustomizationContainer()
                {
                    Product = container.Product,
                    CurrentProductInfo = DeepClone(container.CurrentProductInfo)
                };
            }
            return container;
        }

        public async Task SetCurrentProductInfoAsync(string identifier, ProductCustomizationContainer currentProductInfo)
        {
            // A null container is stored as null. A non-null one is copied before caching, so
            // later changes to the caller's CurrentProductInfo object do not reach the cached
            // copy.
            if (currentProductInfo != null)
            {
                currentProductInfo = new ProductCustomizationContainer()
                {
                    Product = currentProductInfo.Product,
                    CurrentProductInfo = DeepClone(currentProductInfo.CurrentProductInfo)
                };
            }
            await _memoryCache.AddAsync(identifier, currentProductInfo, _cachingTime);
        }

        public async Task<string> SetNewProductInfoAsync(ProductCustomizationContainer currentProductInfo)
        {
            // Each call gets a new GUID key, which the caller must keep to look the container up
            // again.
            var identifier = Guid.NewGuid().ToString();
            await SetCurrentProductInfoAsync(identifier, currentProductInfo);
            return identifier;
        }

        private T DeepClone<T>(T obj)
        {
            // TypeNameHandling.None writes no type metadata, so the copy is built as the declared
            // type T. Replace makes the deserializer create fresh collections and objects instead
            // of filling ones a constructor already set up. Only state that Json.NET serializes
            // survives the copy.
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };
            var json = JsonConvert.SerializeObject(obj, settings);
            return JsonConvert.DeserializeObject<T>(json, settings);
        }
    }
}
