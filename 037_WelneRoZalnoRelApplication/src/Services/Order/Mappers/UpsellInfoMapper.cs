/*
 * Converts order-service upsell data into UpsellInfo, looking up each item's product through the
 * supplied async delegate to get calories and images. Data flows from the info to each group and
 * then to each item. Items whose product lookup returns null are dropped, and groups left with no
 * items are dropped too. Lookups run one at a time, each awaited in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Ordering.Legacy.Upsells;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using DataUpsellInfo = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.UpsellInfo;
using DataUpsellGroup = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.UpsellGroup;
using DataUpsellGroupItem = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.UpsellGroupItem;

namespace WelneRo.ZalnoRel.Application.Services.Order.Mappers
{
  internal static class UpsellInfoMapper
  {
    internal static async Task<UpsellInfo> MapAsync(this DataUpsellInfo info,
                                                    Func<long, Task<Product>> getProductAsync)
    {
      if (info == null)
      {
        throw new ArgumentNullException(nameof(info));
      }

      if (getProductAsync == null)
      {
        throw new ArgumentNullException(nameof(getProductAsync));
      }

      var upsellGroups = new List<UpsellGroup>();
      if (info.UpsellGroups != null)
      {
        foreach (var group in info.UpsellGroups)
        {
          // A group is kept only if at least one item survived mapping, so a group of three items
          // whose products all resolve to null is omitted.
          var upsellGroup = await group.MapAsync(getProductAsync);

          if (upsellGroup.Items.Any())
          {
            upsellGroups.Add(upsellGroup);
          }
        }
      }

      return new UpsellInfo(info.IsUpsellEnabled, info.WasUpsold, upsellGroups);
    }

    private static async Task<UpsellGroup> MapAsync(this DataUpsellGroup group,
                                                    Func<long, Task<Product>> getProductAsync)
    {
      var items = new List<UpsellGroupItem>();
      // A null item list yields a group with no items, which the caller then discards.
      if (group.Items != null)
      {
        foreach (var item in group.Items)
        {
          var upsellGroupItem = await item.MapAsync(getProductAsync);
          if (upsellGroupItem != null)
          {
            items.Add(upsellGroupItem);
          }
        }
      }

      return new UpsellGroup(group.Title, items);
    }

    private static async Task<UpsellGroupItem> MapAsync(this DataUpsellGroupItem item,
                                                        Func<long, Task<Product>> getProductAsync)
    {
      var product = await getProductAsync(item.ProductId);
      // Name, description, cost and quantity limits come from the upsell item, while calories and
      // the thumbnail and image URLs come from the looked-up product. The numeric product id
      // becomes a string.
      return product == null
        ? null
        : new UpsellGroupItem(
          item.ProductId.ToString(),
          item.Name,
          item.ShortDescription,
          item.Cost,
          product.Calories,
          item.MinQuantity,
          item.MaxQuantity,
          new WelneRo.Framework.Ordering.Legacy.Images(product.Images.ThumbnailUrl, product.Images.ImageUrl, string.Empty));
    }
  }
}
