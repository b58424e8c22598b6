/*
 * Checks how the quick-customization view model groups a product's modifiers and turns a tick into
 * a request. The product information is fed once through Observable.Return, which emits
 * synchronously on subscription. Requests are collected by passing List.Add as the callback, so
 * each request is inspected right after the property change that raised it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class QuickCustomizationTests
    {
        [Fact]
        public void Quick_customization_lists_swaps_before_extras_and_reports_an_added_extra()
        {
            // The swap group: its own Description supplies the group title Bun and its child
            // modifiers are the choices; the first child reuses the parent's id bun-white.
            var bun = new Modifier("bun-white") { Description = "Bun", CustomizationActionKind = CustomizationActionKind.Swap };
            bun.Modifiers.Add(new Modifier("bun-white") { Name = "White", CustomizationActionKind = CustomizationActionKind.Swap });
            bun.Modifiers.Add(new Modifier("bun-wheat") { Name = "Wheat", CustomizationActionKind = CustomizationActionKind.Swap });
            var lettuce = new Modifier("lettuce") { Name = "Lettuce", CustomizationActionKind = CustomizationActionKind.Remove };
            var bacon = new Modifier("bacon") { Name = "Bacon", CustomizationActionKind = CustomizationActionKind.Add };
            // Included modifiers hold the bun swap and lettuce, and one available group Extras
            // holds bacon; the expected group order is Bun then Extras, so swap groups come before
            // extras.
            var info = new CurrentProductCustomizationInfo
            {
                CustomizationMode = CustomizationMode.Quick,
                IncludedModifiers = new ModifiersGroup { IsIncluded = true, Modifiers = new List<Modifier> { bun, lettuce } },
                AvailableModifiers = new List<ModifiersGroup> { new ModifiersGroup { Name = "Extras", Modifiers = new List<Modifier> { bacon } } }
            };
            var requests = new List<ItemCustomizationParameters>();
            var viewModel = new ProductDetailsQuickCustomizationViewModel(requests.Add);

            viewModel.Init(Observable.Return(info), new List<IDisposable>());

            Assert.Equal(new[] { "Bun", "Extras" }, viewModel.Modifiers.Take(2).Select(g => g.Key.Title));
            // The two bun choices: White, whose id matches the parent's, starts ticked and Wheat
            // does not.
            Assert.Equal(new[] { true, false }, viewModel.Modifiers[0].Select(i => i.IsChecked));
            var baconItem = viewModel.Modifiers[1].Single();
            Assert.False(baconItem.IsChecked);

            // Setting IsChecked alone, with no click or command, is enough to raise the Add
            // request for bacon.
            baconItem.IsChecked = true;

            var request = Assert.Single(requests);
            Assert.Equal(("bacon", CustomizationActionKind.Add), (request.Id, request.Action));
        }
    }
}
