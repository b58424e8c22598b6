/*
 * Maps an up-sell group to its platform form: it copies the title and converts each item with the
 * item mapper into a new list.
 */
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public static class UpSellGroupMapper
    {
        public static UpSellGroup ToPlatform(this IUpSellGroup group)
        {
            if (group == null)
            {
                return null;
            }

            return new UpSellGroup()
            {
                Title = group.Title,
                Items = group.Items.Select((item) => item.ToPlatform()).ToList()
            }; 
        }
    }
}
