/*
 * Maps a tips type string to TipsType. "percent" in any case, such as "Percent", gives Percent,
 * and everything else, including null, gives Dollars.
 */
using System;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TipsTypeMapper
    {
        public static Core.Services.Order.Models.TipsType ToTipsType(this string tipsType)
        {
            return string.Equals(tipsType, "percent", StringComparison.OrdinalIgnoreCase) 
                ? Core.Services.Order.Models.TipsType.Percent 
                : Core.Services.Order.Models.TipsType.Dollars;
        }
    }
}
