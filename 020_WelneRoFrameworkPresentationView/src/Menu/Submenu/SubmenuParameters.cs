/*
 * Stores submenu navigation parameters as strings in the inherited bundle, keyed by property name.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
	public class SubmenuParameters : Parameters
	{
		public string CategoryId
		{
			get => Bundle.GetString(key: nameof(CategoryId));
			set => Bundle.SetString(value, nameof(CategoryId));
		}

		public string CategoryTitle
		{
			get => Bundle.GetString(key: nameof(CategoryTitle));
			set => Bundle.SetString(value, nameof(CategoryTitle));
		}

		/// <summary>
		/// Kept as a serialized string, so each get deserializes a fresh object. Changes to a
		/// returned object reach the bundle only when it is assigned back.
		/// </summary>
		public ProductDetailsParameters ProductDetailsParameters
		{
			get => Serializer.Deserialize<ProductDetailsParameters>(Bundle.GetString(key: nameof(ProductDetailsParameters)));
			set => Bundle.SetString(Serializer.Serialize(value), nameof(ProductDetailsParameters));
		}
	}
}
