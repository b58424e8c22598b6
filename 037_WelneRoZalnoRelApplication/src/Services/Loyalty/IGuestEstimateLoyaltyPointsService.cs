/*
 * Gets a service-account token, then estimates guest loyalty points for a subtotal and receipt
 * amount using that token. The estimate is nullable.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
    public interface IGuestEstimateLoyaltyPointsService
    {
        Task<string> GetServiceAccountToken(CancellationToken cancellationToken = default);

        Task<double?> EstimateLoyaltyPointsForGuestAsync(double subtotalAmount, double receiptAmount, string token, CancellationToken cancellationToken = default);
    }
}
