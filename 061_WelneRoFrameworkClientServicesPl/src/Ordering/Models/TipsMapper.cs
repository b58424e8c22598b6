/*
 * Builds a platform set-tips request of the caller's type that carries the tip amount. A null
 * SetTips yields a new request whose Amount keeps its default value.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class TipsMapper
    {
        public static TSetTips ToPlatform<TSetTips>(this SetTips setTips) where TSetTips : ISetTips, new()
        {
            if (setTips is null)
            {
                return new TSetTips();
            }

            return new TSetTips
            {
                Amount = setTips.Amount
            };
        }
    }
}
