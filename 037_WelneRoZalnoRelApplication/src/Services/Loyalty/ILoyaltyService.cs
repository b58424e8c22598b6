/*
 * Covers loyalty features: loading points and history, checkout information for a cart, point
 * estimates for users and guests, applying coupons, verifying barcodes, availability checks, point
 * migration and opening the program description.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
    public interface ILoyaltyService
    {
        Task<LoyaltyInfo> LoadLoyaltyPointsAsync(CancellationToken cancellationToken = default);
        Task<CheckoutLoyaltyInfo> GetLoyaltyCheckoutInfoAsync(string cartId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Both estimate methods take the same subtotal and receipt amounts, and either may yield
        /// null.
        /// </summary>
        Task<double?> EstimateLoyaltyPointsAsync(double subtotalAmount, double receiptAmount, CancellationToken cancellationToken = default);
        Task<double?> EstimateLoyaltyPointsForGuestAsync(double subtotalAmount, double receiptAmount, CancellationToken cancellationToken = default);
        Task ApplyCouponAsync(string couponCode, CancellationToken cancellationToken = default);
        Task<bool> IsLoyaltyAvailableAsync();
        Task<bool> IsLoyaltyCanMigrateAsync();
        /// <summary>
        /// Migration is spread over three members: sending a token, verifying a given migration
        /// token string, and a completion step with no arguments. Nothing in the interface ties
        /// them to an order.
        /// </summary>
        Task SendMigrationTokenAsync(CancellationToken cancellationToken = default);
        Task VerifyMigrationTokenAsync(string migrationToken, CancellationToken cancellationToken = default);
        Task MigrateLoyaltyPointCompleteAsync();
        Task VerifyBarcodeAsync(string barcode, CancellationToken cancellationToken = default);
        Task OpenLoyaltyProgramDescriptionAsync();
        Task<LoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default);
    }
}
