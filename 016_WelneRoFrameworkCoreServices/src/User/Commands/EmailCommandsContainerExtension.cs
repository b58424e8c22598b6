/*
 * Registers both email compose commands against an email service factory supplied by the caller.
 */
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Email;
using System;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public static class EmailCommandsContainerExtension
    {
        public static void RegisterEmailCommands(this ISimpleIoc ioc, Func<ISimpleIoc, IEmailService> emailService)
        {
            // The factory is called inside each registration lambda, so it runs when the container
            // builds a command, not when this method runs.
            ioc.Register<IComposeHelpEmailCommand>(
               () => new ComposeHelpEmailCommand(emailService(ioc)));

            ioc.Register<IComposeDeleteAccountEmailCommand>(
               () => new ComposeDeleteAccountEmailCommand(emailService(ioc)));
        }
    }
}
