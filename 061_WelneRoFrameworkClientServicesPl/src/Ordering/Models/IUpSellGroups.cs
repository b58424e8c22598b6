/*
 * Wraps the list of IUpSellGroup entries used in ICheckoutInfo.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IUpSellGroups
    {
        IList<IUpSellGroup> Groups { get; set; }
    }
}
