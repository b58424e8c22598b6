using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Represents component that provides information about payment provider system.
    /// </summary>
    public interface IPaymentProviderService
    {
        /// <summary>
        /// Getss the information about payment provider.
        /// </summary>
        /// <returns>Task of PaymentProviderInformation.</returns>
        Task<PaymentProviderInformation> GetInformationAsync();
    }
}
