using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions
{
    /// <summary>
    /// Navigation input for the add-ons list; every value lives in the Bundle, so it must be
    /// bundle-serialisable.
    /// </summary>
    public class AllAdditionsParameters : Parameters
    {
        public AllAdditionsParameters(long productId, long restaurantId, IList<string> userDietaryRestrictions = null)
        {
            ProductId = productId;
            RestaurantId = restaurantId;
            // A null list is stored as empty, so readers get an empty list and not null for
            // parameters built here.
            UserDietaryRestrictions = userDietaryRestrictions ?? new List<string>();
        }

		/// <summary>
		/// The restaurant id value for this parameter set.
		/// </summary>
		public long RestaurantId
		{
			// An unset key reads back as 0.
			get => Bundle.GetLong(default(long), nameof(RestaurantId));
			set => Bundle.SetLong(value, nameof(RestaurantId));
		}

		/// <summary>
		/// The product id value for this parameter set.
		/// </summary>
		public long ProductId
		{
			get => Bundle.GetLong(default(long), nameof(ProductId));
			set => Bundle.SetLong(value, nameof(ProductId));
		}

		/// <summary>
		/// The addition category id value for this parameter set.
		/// </summary>
		public long AdditionCategoryId
		{
			get => Bundle.GetLong(default(long), nameof(AdditionCategoryId));
			set => Bundle.SetLong(value, nameof(AdditionCategoryId));
		}

		/// <summary>
		/// The selected addition ids for this parameter set.
		/// </summary>
		public string[] SelectedAdditions
		{
			get => Bundle.GetStringArray(nameof(SelectedAdditions));
			set => Bundle.SetStringArray(value, nameof(SelectedAdditions));
		}

		/// <summary>
		/// User's list of dietary restrictions (Food sensitivities).
		/// </summary>
		public IList<string> UserDietaryRestrictions
		{
			// Stored as one serialised string because the bundle holds no string lists directly.
			get => Serializer.Deserialize<IList<string>>(Bundle.GetString(null, nameof(UserDietaryRestrictions)));
			set => Bundle.SetString(Serializer.Serialize(value), nameof(UserDietaryRestrictions));
		}
    }
}
