/*
 * Converts platform menu ProductImages into the framework Images type, copying thumbnail and image
 * URLs; null input throws ArgumentNullException instead of producing null.
 */
using System;
using WelneRo.Framework.Ordering;
using PlatformMenuAgg = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Order.Mappers
{
    internal static class ImagesMapper
    {
        internal static Images Map(this PlatformMenuAgg.ProductImages images)
        {
            if (images == null) throw new ArgumentNullException(nameof(images));

            return new Images(images.ThumbnailUrl, images.ImageUrl, string.Empty);
        }
    }
}
