/*
 * Wraps the list of upsell groups; reading Groups never yields null, because an empty list is
 * created on demand.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class UpSellGroups
    {
        private IReadOnlyCollection<UpSellGroup> _groups;

        public IReadOnlyCollection<UpSellGroup> Groups
        {
            get => _groups ?? (_groups = new List<UpSellGroup>());
            set => _groups = value;
        }
    }
}
