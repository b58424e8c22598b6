/*
 * Extension methods that convert an order product, with its size, modifiers and nested child
 * products, into favorite-product add or remove requests or a FavoriteProduct model. Child
 * products go through the same method recursively, so a tree of any depth is converted in one
 * call. Each Select is materialized with ToList at once, so results hold lists built at mapping
 * time.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public static class OrderProductMapper
   {
      public static AddFavoriteProductRequest ToAddFavoriteRequest(this OrderProduct orderProduct)
      {
         // With no Size, the size id passed on is null. Modifiers and ChildProducts are enumerated
         // without null checks, so they must be non-null at every level of the tree.
         return new AddFavoriteProductRequest(
            orderProduct.ProductId,
            orderProduct.Size?.OptionId,
            orderProduct.Name,
            orderProduct.Modifiers.Select(x => x.ToAddRemoveFavoriteRequest()).ToList(),
            orderProduct.ChildProducts.Select(x => x.ToAddFavoriteRequest()).ToList());
      }

      public static RemoveFavoriteProductRequest ToRemoveFavoriteRequest(this OrderProduct orderProduct)
      {
         // Mirrors ToAddFavoriteRequest field for field but builds the remove request, recursing
         // through children with the remove mapping.
         return new RemoveFavoriteProductRequest(
            orderProduct.ProductId,
            orderProduct.Size?.OptionId,
            orderProduct.Name,
            orderProduct.Modifiers.Select(x => x.ToAddRemoveFavoriteRequest()).ToList(),
            orderProduct.ChildProducts.Select(x => x.ToRemoveFavoriteRequest()).ToList());
      }

      /// <summary>
      /// Shared by add and remove requests; only id and quantity are carried, and the modifier name
      /// is dropped.
      /// </summary>
      public static AddRemoveFavoriteProductModifier ToAddRemoveFavoriteRequest(this OrderProductModifier orderProductModifier)
      {
         return new AddRemoveFavoriteProductModifier
         {
            ModifierId = orderProductModifier.ModifierId,
            Quantity = orderProductModifier.Quantity
         };
      }

      public static FavoriteProduct ToFavoriteProduct(this OrderProduct orderProduct)
      {
         return new FavoriteProduct
         {
            ProductId = orderProduct.ProductId,
            Name = orderProduct.Name,
            Size = orderProduct.Size?.ToFavoriteProductSize(),
            Modifiers = orderProduct.Modifiers.Select(x => x.ToFavoriteProductModifier()).ToList(),
            ChildProducts = orderProduct.ChildProducts.Select(x => x.ToFavoriteProduct()).ToList(),
            Images = orderProduct.Images
         };
      }

      /// <summary>
      /// OptionId is turned into its string form for the favorite size Id.
      /// </summary>
      public static FavoriteProductSize ToFavoriteProductSize(this OrderProductSize orderProductSize)
      {
         return new FavoriteProductSize
         {
            Id = orderProductSize.OptionId.ToString(),
            Name = orderProductSize.Name
         };
      }

      public static FavoriteProductModifier ToFavoriteProductModifier(this OrderProductModifier orderProductModifier)
      {
         return new FavoriteProductModifier
         {
            ModifierId = orderProductModifier.ModifierId,
            Name = orderProductModifier.Name,
            Quantity = orderProductModifier.Quantity
         };
      }
   }
}
