/*
 * The transferred cart and the cart products that did not transfer.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartTransferResult
    {
        ICart Cart { get; set; }
        IList<ICartProduct> ProductsNotTransferred { get; set; }
    }
}
