/*
 * Gets loyalty point estimates for a guest order from the platform. A caller first obtains a
 * service account token through GetServiceAccountToken, then passes it to
 * EstimateLoyaltyPointsForGuestAsync, which sends it as an explicit Authorization header. The two
 * calls share no state, so the token is carried only by the caller.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
    /// <summary>
    /// Estimates loyalty points for a guest: the platform is asked with a service account token,
    /// since a guest has no session of its own.
    /// </summary>
    public class GuestEstimateLoyaltyPointsService : IGuestEstimateLoyaltyPointsService
    {
        private readonly IPlatformClient _platformClient;
        private readonly ILogger _logger;

        public GuestEstimateLoyaltyPointsService(IPlatformClient platformClient, ILoggerFactory loggerFactory)
        {
            _platformClient = platformClient;
            _logger = loggerFactory.CreateLogger<GuestEstimateLoyaltyPointsService>();
        }

        public async Task<string> GetServiceAccountToken(CancellationToken cancellationToken = default)
        {
            var result = await _platformClient.UsersService.SignInServiceAccountAsync(cancellationToken).ConfigureAwait(false);

            // A null sign-in result gives a null token rather than an exception.
            return result?.Token;
        }

        public async Task<double?> EstimateLoyaltyPointsForGuestAsync(double subtotalAmount, double receiptAmount, string token, CancellationToken cancellationToken = default)
        {
            // The header is built by hand from the given token; a null token yields the bare value
            // "Bearer ".
            var headers = new Dictionary<string, List<string>> { ["Authorization"] = new List<string> { "Bearer " + token } };

            // The response wrapper is disposed as soon as the points have been read from it.
            using (var response = await _platformClient.OrdersService
                       .EstimateLoyaltyPointsWithHttpMessagesAsync(subtotalAmount, receiptAmount, headers, cancellationToken)
                       .ConfigureAwait(false))
            {
                _logger.LogDebug("Estimated {Points} points for a guest subtotal of {Subtotal}", response.Body?.LoyaltyPoints, subtotalAmount);

                // A missing body gives null, so callers must handle the case of no estimate.
                return response.Body?.LoyaltyPoints;
            }
        }
    }
}
