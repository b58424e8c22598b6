/*
 * Reads combo-bundle settings from a string dictionary of extension values by looking up fixed
 * keys. Missing or unparsable values give null fields or false rather than exceptions. Only the
 * bundle type id key is required to build a ComboBundleInfo.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    public static class ComboBundleExtensions
    {
        public static bool TryGetComboBundleInfo(this IDictionary<string, string> extensions,
            out ComboBundleInfo comboBundleInfo)
        {
            if (extensions.TryGetValue("bundletypeid", out var id))
            {
                // These keys are optional, and TryGetValue leaves each variable null when its key
                // is missing.
                extensions.TryGetValue("bundledisplaymode", out var display);
                extensions.TryGetValue("bundlename", out var name);
                extensions.TryGetValue("bundledescription", out var description);
                extensions.TryGetValue("bundleimageurl", out var image);
                extensions.TryGetValue("bundlecost", out var costString);
                double? cost = null;
                // Cost stays null when the key is missing or not numeric; parsing uses the invariant
                // culture, so "4.99" reads the same under every device culture.
                if (double.TryParse(costString, NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out var costDouble))
                {
                    cost = costDouble;
                }

                // Example: {bundletypeid: "7", bundlecost: "1,234.5"} yields Id "7" and Cost
                // 1234.5, with null Name, Description and Image, and GetFromCode receives a null
                // display code.
                comboBundleInfo = new ComboBundleInfo
                {
                    Id = id,
                    Type = ComboBundleType.GetFromCode(display),
                    Name = name,
                    Description = description,
                    Image = image,
                    Cost = cost
                };

                return true;
            }

            comboBundleInfo = null;
            return false;
        }

        public static bool IsExtraComboBundle(this IDictionary<string, string> extensions)
        {
            // bool.TryParse accepts "true" or "false" in any letter case. Any other text, or a
            // missing key, yields false.
            if (extensions.TryGetValue("isbundle", out var temp) && bool.TryParse(temp, out bool isBundle))
            {
                return isBundle;
            }

            return false;
        }

        public static bool TryGetMainProductId(this IDictionary<string, string> extensions, out string mainProductId)
        {
            // On failure the out value is an empty string, not null.
            mainProductId = string.Empty;
            if (extensions.TryGetValue("bundlemainproductid", out var productId))
            {
                mainProductId = productId;
                return true;
            }

            return false;
        }

        public static bool IsRenamingAllowed(this IDictionary<string, string> extensions)
        {
            if (extensions.TryGetValue("allowrenaming", out var temp) && bool.TryParse(temp, out bool allowRenaming))
            {
                return allowRenaming;
            }

            return false;
        }
    }
}
