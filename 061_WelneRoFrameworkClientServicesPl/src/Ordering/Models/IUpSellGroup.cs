/*
 * A title with its list of IUpSellGroupItem entries.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IUpSellGroup
    {
        string Title { get; set; }
        IList<IUpSellGroupItem> Items { get; set; }
    }
}
