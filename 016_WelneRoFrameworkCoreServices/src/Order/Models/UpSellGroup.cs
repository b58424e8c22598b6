/*
 * A titled group of upsell items; Items is created empty on first read, so it never returns null.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class UpSellGroup
    {
        private IReadOnlyCollection<UpSellGroupItem> _items;
        public string Title { get; set; }

        public IReadOnlyCollection<UpSellGroupItem> Items
        {
            get => _items ?? (_items = new List<UpSellGroupItem>());
            set => _items = value;
        }
    }
}
