/*
 * Stores submenu navigation arguments as strings in the parameter Bundle, each keyed by its
 * property name. The product details arguments are serialized to a string on set and deserialized
 * on every get.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Submenu
{
	public class SubmenuParameters : Parameters
	{
		public string? CategoryId
		{
			get => Bundle.GetString(key: nameof(CategoryId));
			set => Bundle.SetString(value, nameof(CategoryId));
		}

		public string? СategoryTitle
		{
			get => Bundle.GetString(key: nameof(СategoryTitle));
			set => Bundle.SetString(value, nameof(СategoryTitle));
		}

		public ProductDetailsParameters? ProductDetailsParameters
		{
			get => Serializer.Deserialize<ProductDetailsParameters?>(Bundle.GetString(key: nameof(ProductDetailsParameters)));
			set => Bundle.SetString(Serializer.Serialize(value), nameof(ProductDetailsParameters));
		}
	}
}
