/*
 * Marks a bootstrapper that also creates the app's environment configuration.
 */
using FlexiMvvm.Bootstrappers;
using WelneRo.Framework.Configuration;

namespace WelneRo.Framework.Bootstrappers
{
    public interface IEntryBootstrapper : IBootstrapper
    {
        IEnvironmentConfig CreateEnvironmentConfig();
    }
}
