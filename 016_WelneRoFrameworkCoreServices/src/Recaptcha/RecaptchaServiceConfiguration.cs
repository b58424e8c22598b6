/*
 * Holds a reCAPTCHA base address as a Uri together with an API key. The address is checked with
 * Guard.NotEmpty before new Uri parses it, and the key is stored unchecked.
 */
using System;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.Recaptcha
{
    public class RecaptchaServiceConfiguration
    {
        public RecaptchaServiceConfiguration(string baseAddress, string key)
        {
            Guard.NotEmpty(baseAddress, nameof(baseAddress));
            BaseUri = new Uri(baseAddress);
            API_KEY = key;
        }

        public Uri BaseUri { get; private set; }
        public string API_KEY { get; private set; }
    }
}
