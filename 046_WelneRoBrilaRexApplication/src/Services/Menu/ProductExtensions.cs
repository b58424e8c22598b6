/*
 * Reads product flags from the product's AdditionalInfo string dictionary: combo bundle details
 * and the guest restriction.
 */
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public static class ProductExtensions
    {
        #region Methods

        public static bool IsComboBundle(this Product menuItem, out string? comboBundleId, out ComboBundleType? bundleType)
        {
            // Both keys must be present. Otherwise both out values are set to null and false is
            // returned, even if only one key exists.
            if (menuItem.AdditionalInfo.TryGetValue("bundledisplaymode", out string? comboBundleType) &&
                menuItem.AdditionalInfo.TryGetValue("bundletypeid", out string? comboBundleTypeId))
            {
                bundleType = ComboBundleType.GetFromCode(comboBundleType);
                comboBundleId = comboBundleTypeId;
                return true;
            }

            bundleType = null;
            comboBundleId = null;
            return false;
        }

        public static bool IsRestrictedToGuest(this Product product)
        {
            // A missing key means not restricted. A present value goes through bool.Parse, which
            // accepts only true or false text in any case and throws FormatException for anything
            // else, such as "1".
            return product.AdditionalInfo.TryGetValue("isrestrictedtoguest", out string result) &&
                   bool.Parse(result);
        }

        #endregion
    }
}
