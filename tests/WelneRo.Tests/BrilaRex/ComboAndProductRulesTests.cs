/*
 * Unit tests of BrilaRex menu rules that read string maps on menu items and products. They cover a
 * combo item's display mode from its extensions, whether a product is a combo bundle from two
 * AdditionalInfo keys, and a product's guest restriction from a flag string.
 */
using System.Collections.Generic;
using WelneRo.BrilaRex.Application.Services.Menu;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class ComboAndProductRulesTests
    {
        [Theory]
        [InlineData(null, "default")]    // no display mode on the item
        [InlineData("NONE", "none")]     // codes compare without case
        [InlineData("simple", "simple")]
        [InlineData("other", "default")] // unknown codes fall back to default
        public void Combo_item_display_mode_comes_from_its_extension(string code, string expected)
        {
            // A null code gives the item no extensions dictionary at all, not one lacking the key.
            var extensions = code == null ? null : new Dictionary<string, string> { ["BundleItemDisplayMode"] = code };
            var item = new ComboBundleMenuItem("1", "Fries", null, default, null, null, extensions: extensions);

            Assert.Equal(expected, item.GetDisplayMode().Code);
        }

        [Fact]
        public void Product_is_a_combo_only_with_both_bundle_keys()
        {
            var product = new Product { AdditionalInfo = new Dictionary<string, string> { ["bundleDisplayMode"] = "choose2" } };
            // With only bundleDisplayMode present the product is not a combo, and the type out
            // value is null.
            Assert.False(product.IsComboBundle(out var id, out var type));
            Assert.Null(type);

            // Added to the same dictionary, so both keys are now present.
            product.AdditionalInfo["bundleTypeId"] = "b7";
            Assert.True(product.IsComboBundle(out id, out type));
            Assert.Equal("b7", id);
            // "choose2" maps to ComboBundleType.ChooseTwo, and the id comes from bundleTypeId.
            Assert.Equal(ComboBundleType.ChooseTwo, type);
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("true", true)]
        [InlineData("False", false)]
        public void Product_restricted_to_guest_reads_its_flag(string flag, bool expected)
        {
            // AdditionalInfo is indexed below without being assigned, so a new Product must
            // already carry a dictionary.
            var product = new Product();
            if (flag != null)
            {
                product.AdditionalInfo["isRestrictedToGuest"] = flag;
            }

            // Example: "true" gives true, "False" gives false, and a missing key gives false.
            Assert.Equal(expected, product.IsRestrictedToGuest());
        }
    }
}
