/*
 * Loyalty program contract: it reads the balance, estimates points for a sum, checks availability
 * and migration eligibility, runs a migration token exchange, verifies barcodes, and opens the
 * program description.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Domain.Loyalty;

namespace WelneRo.Framework.Core.Services.Loyalty
{
    public interface ILoyaltyService
    {
        Task<LoyaltyBalanceInfo> GetLoyaltyBalanceAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// The estimate is a nullable double, so a null result is valid and must be handled.
        /// </summary>
        Task<double?> EstimateLoyaltyPointsAsync(double sum, CancellationToken cancellationToken = default);

        Task<bool> IsLoyaltyAvailableAsync();
        Task<bool> IsLoyaltyCanMigrateAsync();

        Task SendMigrationTokenAsync(CancellationToken cancellationToken = default);

        Task VerifyMigrationTokenAsync(string migrationToken, CancellationToken cancellationToken = default);

        Task MigrateLoyaltyPointCompleteAsync();

        Task VerifyBarcodeAsync(string barcode, CancellationToken cancellationToken = default);

        Task OpenLoyaltyProgramDescriptionAsync();
    }
}
