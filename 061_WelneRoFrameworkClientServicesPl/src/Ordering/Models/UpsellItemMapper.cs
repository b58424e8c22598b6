/*
 * Extension mapping from the platform upsell model to the framework UpsellItem, used by the upsell
 * invoker.
 */
using WelneRo.Framework.Ordering.Upsells;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class UpsellItemMapper
    {
        public static UpsellItem ToFramework(this IUpsellItem model)
        {
            // A null model maps to null, so callers get a null entry instead of an exception.
            if (model == null)
            {
                return null;
            }

            // Arguments follow the constructor's order: images fifth, the customizable flag last.
            return new UpsellItem(model.ProductId,
                                  model.Name,
                                  model.Cost,
                                  model.Calories,
                                  model.Images.ToFrameworkImages(),
                                  model.IsCustomizable);
        }
    }
}
