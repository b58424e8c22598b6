/*
 * The rebuilt cart with a read-only list of the cart products that were lost.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartRebuildResult
    {
        ICart Cart { get; }
        IReadOnlyList<ICartProduct> LostProducts { get; }
    }
}
