using FlexiMvvm.Ioc;
using WelneRo.Framework.Infrastructure.Email;

namespace WelneRo.Framework.Core.Services.Email
{
    public static class EmailServiceContainerExtensions
    {
        /// <summary>
        /// Registers <see cref="IEmailService"/> as the device's email composer; transient, like the email adapter.
        /// </summary>
        /// <param name="ioc">DI container.</param>
        public static void RegisterEmailService(this ISimpleIoc ioc)
        {
            ioc.Register<IEmailService>(() => new EmailAdapter(), Reuse.Transient);
        }
    }
}
