/*
 * Callbacks that FrameworkApplicationBase invokes when the application process starts and stops.
 */
namespace WelneRo.Framework
{
    public interface IApplicationLifeсycleObserver
    {
        void OnStart();

        void OnStop();
    }
}
