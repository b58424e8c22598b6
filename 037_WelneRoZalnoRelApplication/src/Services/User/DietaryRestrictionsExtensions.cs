/*
 * Extension methods over lists of string tags for three restriction tags: Nuts, Dairy and Soy. The
 * Contains helpers match case-insensitively and treat a null list as empty. ActualRestrictions
 * uses them to find which of a product's tags the user restricts, and returns those tags as
 * lowercase, comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Services.User
{
    public static class DietaryRestrictionsExtensions
	{
		public static bool ContainsNuts(this IList<string> tags)
		{
			if (tags != null)
			{
				return tags.Any(x => string.Equals(x, "Nuts", StringComparison.OrdinalIgnoreCase));
			}
			return false;
		}

		public static bool ContainsDairy(this IList<string> tags)
		{
			if (tags != null)
			{
				return tags.Any(x => string.Equals(x, "Dairy", StringComparison.OrdinalIgnoreCase));
			}
			return false;
		}

		public static bool ContainsSoy(this IList<string> tags)
		{
			if (tags != null)
			{
				return tags.Any(x => string.Equals(x, "Soy", StringComparison.OrdinalIgnoreCase));
			}
			return false;
		}

        /// <summary>
        /// A null actualRestrictions list gives an empty string, because each helper returns false
        /// for null.
        /// </summary>
        public static string ActualRestrictions(this IList<string> actualRestrictions, IEnumerable<string> productTags)
        {
            if (productTags == null)
            {
                return string.Empty;
            }
            var products = new List<string>();
            foreach (var item in productTags)
            {
                // Product tags are compared case-sensitively against the exact words, so a product
                // tag such as "nuts" matches none of the branches.
                if (item == "Nuts" && actualRestrictions.ContainsNuts())
                {
                    products.Add(item.ToLowerInvariant());
                }
                else if (item == "Dairy" && actualRestrictions.ContainsDairy())
                {
                    products.Add(item.ToLowerInvariant());
                }
                else if (item == "Soy" && actualRestrictions.ContainsSoy())
                {
                    products.Add(item.ToLowerInvariant());
                }
            }
            if (products.Count == 0)
            {
                return string.Empty;
            }
            // For example, product tags Soy, Nuts, Soy with restrictions nuts, soy give "soy,
            // nuts, soy". The output keeps the product's order and repeats duplicate tags.
            return string.Join(", ", products);
        }
    }
}
