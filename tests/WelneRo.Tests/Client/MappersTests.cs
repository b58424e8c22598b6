/*
 * Checks the static mappers that turn platform values into framework ones (delivery mode codes
 * both ways, location status names, image sets) and that a Mitenex cart transfer result keeps a
 * product's special instructions. Each test feeds one known value straight to a mapper and
 * compares the result.
 */
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Locations;
using DeliveryMode = WelneRo.Framework.Core.Services.Locations.DeliveryMode;
using MitenexModels = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;
using Xunit;

namespace WelneRo.Tests.Client
{
    public class MappersTests
    {
        /// <summary>
        /// Minimal IImages so ImagesMapper can be fed known URLs without a platform client.
        /// </summary>
        private sealed class PlatformImages : IImages
        {
            public string DefaultUrl { get; set; }
            public string HeroUrl { get; set; }
            public string ThumbnailUrl { get; set; }
        }

        /// <summary>
        /// Codes match regardless of case, so "PICKUP" gives pickupstation, while an unknown code
        /// or null falls back to unspecified.
        /// </summary>
        [Theory]
        [InlineData("driveThru", "pickupwindow")]
        [InlineData("PICKUP", "pickupstation")]
        [InlineData("tableSide", "tableside")]
        [InlineData("bogus", "unspecified")]
        [InlineData(null, "unspecified")]
        public void DeliveryModeCodesMapIgnoringCase(string code, string expected)
        {
            // Assert.Same expects the mapper to hand back the very instance the identifier lookup
            // returns.
            Assert.Same(DeliveryMode.GetFromDeliveryModeIdentifier(expected), DeliveryModeMapper.ToFramework(code));
        }

        [Fact]
        public void DeliveryModeTravelsBackAsThePlatformCode()
        {
            // The reverse of the first row above: PickUpWindow goes back out as "driveThru".
            Assert.Equal("driveThru", DeliveryMode.PickUpWindow.ToPlatform());
        }

        [Theory]
        [InlineData("Open", LocationStatusType.Open)]
        [InlineData("unknown", default(LocationStatusType))]
        public void LocationStatusParsesKnownNamesOnly(string status, LocationStatusType expected)
        {
            // An unknown name yields the enum's default value rather than throwing.
            Assert.Equal(expected, LocationStatusMapper.ToFramework(status));
        }

        [Fact]
        public void ImagesMapDefaultUrlToImageUrlAndNullToEmpty()
        {
            var images = ImagesMapper.ToFramework(new PlatformImages { DefaultUrl = "d", HeroUrl = "h", ThumbnailUrl = "t" });

            // DefaultUrl lands in ImageUrl; hero and thumbnail keep their names.
            Assert.Equal(("d", "h", "t"), (images.ImageUrl, images.HeroUrl, images.ThumbnailUrl));
            Assert.NotNull(ImagesMapper.ToFramework(null));
        }

        [Fact]
        public void UpsellImagesAreNeverNull()
        {
            // Null input still yields an images object, with DefaultUrl as an empty string.
            var images = FrameworkImagesMapper.ToFrameworkImages(null);

            Assert.Equal(string.Empty, images.DefaultUrl);
        }

        [Fact]
        public void MitenexProductNotTransferredKeepsItsSpecialInstructions()
        {
            // The products are set through the interface, then read back through the concrete type
            // to see they were kept.
            ICartTransferResult result = new MitenexModels.CartTransferResult();
            result.ProductsNotTransferred = new ICartProduct[] { new MitenexModels.CartProduct(name: "Latte", specialInstructions: "Extra hot",
                size: new MitenexModels.CartProductSize(), modifiers: new MitenexModels.CartProductModifier[0], childProducts: new MitenexModels.CartProduct[0]) };

            Assert.Equal("Extra hot", Assert.Single(((MitenexModels.CartTransferResult)result).ProductsNotTransferred).SpecialInstructions);
        }
    }
}
