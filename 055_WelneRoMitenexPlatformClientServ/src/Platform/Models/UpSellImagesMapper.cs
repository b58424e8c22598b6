/*
 * Builds UpSellImages from the thumbnail, hero and default URLs of an IImages, passed in that
 * order; null input gives null.
 */
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
	public static class UpSellImagesMapper
	{
		public static UpSellImages ToPlatform(this IImages item)
		{
			return item == null
			? default
			: new UpSellImages(item.ThumbnailUrl, item.HeroUrl, item.DefaultUrl);
		}
	}
}
