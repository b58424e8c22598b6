/*
 * Produces an FFImageLoading configuration object each time Create is called.
 */
using FFImageLoading.Config;

namespace WelneRo.Framework.Views
{
    public interface IImageLoadingConfigurationFactory
    {
        FFImageLoading.Config.Configuration Create();
    }
}
