/*
 * Maps the top-level up-sell collection to its platform form by converting each group through the
 * group mapper, which in turn maps each item.
 */
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public static class UpSellGroupsMapper
    {
        public static UpSellGroups ToPlatform(this IUpSellGroups item)
        {
            if (item == null)
            {
                return null;
            }

            return new UpSellGroups()
            {
                Groups = item.Groups.Select(group => {
                    return group.ToPlatform();
                }).ToList()
            };
        }
    }
}
