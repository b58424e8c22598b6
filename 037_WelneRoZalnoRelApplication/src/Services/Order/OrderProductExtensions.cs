/*
 * Converts between order-service platform models, menu-service models and application models
 * through extension methods. The product conversion joins an order product with its menu product,
 * looking up display names for the size, customizations and additions by option id. Boosts are
 * found by recursively flattening nested addition categories. The ToDto methods turn application
 * models back into add/update requests. The recent-order conversions build domain records from
 * platform orders.
 */
using WelneRo.ZalnoRel.Application.Services.Menu.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    public static class OrderProductExtensions
    {
        /// <summary>
        /// The platform option carries only an id, so the display name comes from the caller, which
        /// resolves it against the menu.
        /// </summary>
        public static OrderOptionModel ToModel(this Option option, string name) =>
            new OrderOptionModel(option.OptionId, name, option.Cost)
            {
                Id = option.Id,
                Quantity = option.Quantity
            };

        public static OrderSizeModel ToModel(this SizeOption option, string name) =>
            new OrderSizeModel(option.OptionId, name)
            {
                Id = option.Id,
                Cost = option.Cost
            };

        public static RewardModel ToModel(this Reward option) =>
            new RewardModel
            {
                Id = option.Id,
                Name = option.Name,
                Description = option.TermsAndConditions,
                Value = option.Value,
                IsApplied = option.IsApplied,
                QuantityAvailable = option.QuantityAvailable,
                QuantityApplied = option.QuantityApplied,
                Image = option.Image,
                ExpirationDate = option.ExpirationDate
            };

        /// <summary>
        /// Every option name is resolved by id against the menu product, and a missing match gives
        /// a null name rather than an error. The size comes from menu Sizes and customizations from
        /// every ingredient's replacements. Additions come from all boosts, including nested
        /// categories. For example, a customization with OptionId 7 takes the name of the
        /// replacement whose Id is 7.
        /// </summary>
        public static OrderProductModel ToModel(this Platform.Client.Services.OrderService.Models.Product product, Platform.Client.Services.MenuService.Models.Product menuProduct)
        {
            var sizeName = menuProduct.Sizes?.FirstOrDefault(s => s.Id == product.Size?.OptionId)?.Name;
            // This projection is deferred and only runs when ToList is called while the model is
            // built below.
            var modifiedCustomizations = product.Customizations?.Select(i => (
                Option: i,
                Name: menuProduct.Ingredients?.SelectMany(ing => ing.Replacements).FirstOrDefault(r => r.Id == i.OptionId)?.Name
            ));

            var modifiedAdditions = product.Additions?.Select(i => (
                Option: i,
                Name: menuProduct.Additions?.GetAllBoosts().FirstOrDefault(r => r.Id == i.OptionId)?.Name
            ));

            return new OrderProductModel
            {
                Id = product.Id,
                Name = menuProduct.Name,
                BaseCost = product.BaseCost,
                TotalCost = product.TotalCost,
                Size = product.Size?.ToModel(sizeName),
                Customizations = modifiedCustomizations?.Select(c => c.Option.ToModel(c.Name)).ToList() ?? new List<OrderOptionModel>(),
                Additions = modifiedAdditions?.Select(a => a.Option.ToModel(a.Name)).ToList() ?? new List<OrderOptionModel>(),
                ProductId = product.ProductId,
                Quantity = product.Quantity,
                SpecialInstructions = product.SpecialInstructions,
                ProductImages = menuProduct.Images?.ToModel(),
                IsUpsell = product.IsUpsell,
            };
        }

        public static OptionBase ToDto(this OrderOptionModel option) =>
            new OptionBase
            {
                OptionId = option.OptionId,
                Quantity = option.Quantity
            };

        /// <summary>
        /// Only option ids and quantities go into the request; names and costs are dropped.
        /// Customizations and Additions must not be null, which models built by the ToModel above
        /// satisfy.
        /// </summary>
        public static AddUpdateProduct ToDto(this OrderProductModel product) =>
            new AddUpdateProduct
            {
                ProductId = product.ProductId,
                Quantity = product.Quantity,
                SpecialInstructions = product.SpecialInstructions,
                Size = product.Size?.OptionId,
                Customizations = product.Customizations.Select(i => i.ToDto()).ToList(),
                Additions = product.Additions.Select(i => i.ToDto()).ToList()
            };

        public static RecentOrderOption ToModel(this OrderProductOption option) =>
            new RecentOrderOption(option.Name);

        /// <summary>
        /// The RecentOrder conversion passes false for the order's unavailable products and leaves
        /// the default true for its regular products.
        /// </summary>
        public static RecentOrderProduct ToModel(this OrderProduct product, bool isAvailable = true) =>
            new RecentOrderProduct(product.Name, product.TotalCost, product.Options?.Select(x => x.ToModel()), isAvailable);

        /// <summary>
        /// DateTime.Parse uses the current culture and throws if ReadyTime is null or cannot be
        /// parsed, so the whole conversion fails on a bad ready time.
        /// </summary>
        public static RecentOrder ToModel(this Platform.Client.Services.OrderService.Models.Order order) =>
            new RecentOrder(order.Id,
                            order.RestaurantId,
                            order.Status.ToApplicationEnum(),
                            order.Total,
                            DateTime.Parse(order.ReadyTime),
                            order.Products?.Select(p => p.ToModel()),
                            order.UnavailableProducts?.Select(p => p.ToModel(false)),
                            order.DeliveryMode.ToDomain(),
                            order.CustomerHandoffCharge,
                            order.DeliveryAddress);

        /// <summary>
        /// Returns the items of every category and of all its descendant categories.
        /// </summary>
        private static IEnumerable<AdditionItem> GetAllBoosts(this IEnumerable<AdditionCategory> additionCategories)
        {
            // The input is materialized once because it is enumerated twice below. An empty input
            // returns an empty list, which ends the recursion.
            var addCats = additionCategories.ToList();
            if (addCats == null || !addCats.Any()) return new List<AdditionItem>();

            var cats = addCats.SelectMany(c => c.Items).ToList() ?? new List<AdditionItem>();
            // The nested items come after all the direct items. For example, category A with item
            // a1 and subcategory B holding b1 yields [a1, b1].
            var nestedCats = addCats.SelectMany(a => a.Categories.GetAllBoosts());

            cats.AddRange(nestedCats);
            return cats;
        }

        /// <summary>
        /// Any tip type other than Percent maps to Dollars. When customTip is omitted, CustomTip is
        /// null.
        /// </summary>
        public static TipsModel ToModel(this TipsConfig option, double? customTip = new double?()) =>
            new TipsModel
            {
                DefaultValue = option.DefaultValue,
                Values = option.Values,
                Type = option.Type == TipsType.Percent ? TipValueType.Percent : TipValueType.Dollars,
                CustomTip = customTip
            };

        /// <summary>
        /// Wraps a raw tip amount in the SetTips request unchanged.
        /// </summary>
        public static SetTips ToModel(this double amount) =>
            new SetTips
            {
                Amount = amount
            };

        /// <summary>
        /// Dispatch maps to Dispatch and PickUpWindow to PickUp, the two modes HandoffModeMapper
        /// maps back.
        /// </summary>
        public static SetDeliveryMode ToModel(this HandoffMode handoffMode) =>
            new SetDeliveryMode(handoffMode == HandoffMode.Dispatch
                    ? DeliveryMode.Dispatch
                    : DeliveryMode.PickUp);
    }
}
