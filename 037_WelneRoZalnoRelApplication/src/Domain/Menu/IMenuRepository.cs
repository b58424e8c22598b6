/*
 * Returns a restaurant's menu by numeric id and offers a synchronous Clear.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Domain.Menu
{
    public interface IMenuRepository
    {
        Task<Menu> GetMenuAsync(long restaurantId, CancellationToken cancellationToken = default);
        void Clear();
    }
}
