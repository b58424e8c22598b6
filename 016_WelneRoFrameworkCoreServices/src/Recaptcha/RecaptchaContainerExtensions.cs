using System;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.Core.Services.Recaptcha
{
    public static class RecaptchaContainerExtensions
    {
        /// <summary>
        /// Registers the reCAPTCHA service configuration as a singleton, built by the factory on its
        /// first resolve.
        /// </summary>
        public static void ConfigureRecaptcha(this ISimpleIoc ioc, Func<ISimpleIoc, RecaptchaServiceConfiguration> configurationFactory)
        {
            if (configurationFactory == null)
            {
                throw new ArgumentNullException(nameof(configurationFactory));
            }

            ioc.Register(() => configurationFactory(ioc), Reuse.Singleton);
        }
    }
}
