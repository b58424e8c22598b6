// Stand-in for FlexiMvvm (FlexiMvvm.Persistence.Core), written from the project's calls.
namespace FlexiMvvm.Persistence.Core
{
    /// <summary>
    /// A view model that keeps state for its screen (<see cref="FlexiMvvm.ViewModels.LifecycleViewModel"/>'s
    /// State). The bindable view bases require it of their view models; no member of it is called.
    /// </summary>
    public interface IStateOwner
    {
    }
}
