/*
 * Builds a framework TipsConfig from platform tip settings, turning the type string into a
 * TipsType. A null config gives the parameterless default TipsConfig.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TipsConfigMapper
    {
        public static TipsConfig ToFramework(this ITipsConfig tipsConfig)
        {
            if (tipsConfig is null)
            {
                return new TipsConfig();
            }

            return new TipsConfig(tipsConfig.Values, tipsConfig.DefaultValue, tipsConfig.Type.ToTipsType());
        }
    }
}
