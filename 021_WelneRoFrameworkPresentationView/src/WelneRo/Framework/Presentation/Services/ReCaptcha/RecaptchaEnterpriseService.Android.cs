/*
 * Wraps the Android reCAPTCHA client behind IRecaptchaEnterpriseService. InitAsync must run first,
 * because GetReCaptchaToken gives null while the shared static client is unset. Token requests and
 * their callbacks meet through the single _token field. Validation is one authorized HTTP POST,
 * and its outcome is a bool.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command.Requests;
using WelneRo.Framework.Core.Services.Recaptcha;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Google.Android.Recaptcha;

namespace WelneRo.Framework.Presentation.Services.ReCaptcha
{
    /// <summary>
    /// Android reCAPTCHA: the client is made by InitAsync and kept in ReCaptchaServiceAndroid; a token
    /// request asks the screen (ExecuteReCaptcha) to run the client, whose result comes back through
    /// OnTokenSuccess or OnTokenfailure; tokens are validated by the configured server.
    /// </summary>
    public class RecaptchaEnterpriseService : IRecaptchaEnterpriseService
    {
        private readonly RecaptchaServiceConfiguration _configuration;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Only the latest request's source is kept. An answer completes that one, so a request
        /// overwritten before its answer arrives stays pending.
        /// </summary>
        private TaskCompletionSource<string> _token;

        public RecaptchaEnterpriseService(RecaptchaServiceConfiguration configuration, HttpMessageHandler httpMessageHandler)
        {
            _configuration = configuration;
            _httpClient = new HttpClient(httpMessageHandler)
            {
                BaseAddress = new Uri(configuration.BaseUri.AbsoluteUri.TrimEnd('/') + "/")
            };
        }

        public Action ExecuteReCaptcha { get; set; }

        public Task<bool> InitAsync(string apiKey)
        {
            ReCaptchaServiceAndroid.RecaptchaTasksClient = Recaptcha.GetTasksClient(global::Android.App.Application.Context, apiKey);

            return Task.FromResult(ReCaptchaServiceAndroid.RecaptchaTasksClient != null);
        }

        /// <summary>
        /// Null when no screen can run the check (no delegate or no client), as no answer would come.
        /// </summary>
        public Task<string> GetReCaptchaToken()
        {
            if (ExecuteReCaptcha == null || ReCaptchaServiceAndroid.RecaptchaTasksClient == null)
            {
                return Task.FromResult<string>(null);
            }

            // Continuations run asynchronously, so awaiting code does not run inline inside
            // OnTokenSuccess or OnTokenfailure.
            var token = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Set before ExecuteReCaptcha, so an answer that arrives synchronously finds this
            // request's source.
            _token = token;
            ExecuteReCaptcha();

            return token.Task;
        }

        public void OnTokenSuccess(string token) => _token?.TrySetResult(token);

        /// <summary>
        /// A failure completes the task with null rather than an exception. TrySetResult ignores
        /// any answer after the first.
        /// </summary>
        public void OnTokenfailure() => _token?.TrySetResult(null);

        public async Task<bool> ValidateRecaptcha(CaptchaValidationRequest captchaValidationRequest, CancellationToken cancellationToken = default)
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, "recaptcha/validate")
            {
                Content = new StringContent(JsonConvert.SerializeObject(captchaValidationRequest), Encoding.UTF8, "application/json")
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Key", _configuration.API_KEY);

            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // A non-success status gives false instead of throwing.
            if (!response.IsSuccessStatusCode)
            {
                return false;
            }

            var body = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            // True only when "success" is present and true. A missing, null or false value gives
            // false.
            return body.Value<bool?>("success") == true;
        }
    }
}
