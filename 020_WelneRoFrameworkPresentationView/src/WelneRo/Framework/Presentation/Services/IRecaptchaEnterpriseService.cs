/*
 * Service for reCAPTCHA Enterprise. InitAsync takes an API key and reports success as a bool,
 * GetReCaptchaToken returns a token string, and ValidateRecaptcha checks a validation request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command.Requests;

namespace WelneRo.Framework.Presentation.Services
{
    public interface IRecaptchaEnterpriseService
    {
        Action ExecuteReCaptcha { get; set; }

        Task<string> GetReCaptchaToken();
        /// <summary>
        /// Success and failure callbacks; only the success callback carries the token.
        /// </summary>
        void OnTokenSuccess(string token);
        void OnTokenfailure();
        Task<bool> ValidateRecaptcha(CaptchaValidationRequest captchaValidationRequest, CancellationToken cancellationToken = default);
        Task<bool> InitAsync(string apiKey);
    }
}
