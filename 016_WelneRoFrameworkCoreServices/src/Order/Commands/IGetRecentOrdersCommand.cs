/*
 * Returns recent orders as a mutable List of RecentOrder rather than as a read-only collection.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IGetRecentOrdersCommand
    {
        Task<List<RecentOrder>> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
