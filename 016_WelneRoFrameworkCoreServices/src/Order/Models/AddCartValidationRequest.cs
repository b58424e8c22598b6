/*
 * Plain request shapes for cart changes: a special-instructions text, a product to add or update
 * with size, modifiers and nested child requests, and an up-sell item.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class AddSpecialInstruction
   {
      public string SpecialInstructions { get; set; }
   }

   public class AddUpdateProduct
   {
      public string ProductId { get; set; }
      public int Quantity { get; set; }
      public string SizeId { get; set; }
      public IList<OrderProductModifier> Modifiers { get; set; }
      public IList<AddUpdateProductRequest> ChildProducts { get; set; }
   }

   public class AddUpSellItem
   {
      /// <summary>
      /// Quantity defaults to 1, so new AddUpSellItem(id) asks for a single unit; both properties
      /// stay settable later.
      /// </summary>
      public AddUpSellItem(
         string productId,
         int quantity = 1)
      {
         ProductId = productId;
         Quantity = quantity;
      }

      public string ProductId { get; set; }

      public int Quantity { get; set; }
   }
}
