using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views.Interactor
{
	/// <summary>
	/// Abstraction for all interactors.
	/// </summary>
	public interface IInteractor
	{
		/// <summary>
		/// Initializes the interactor.
		/// </summary>
		/// <param name="lifecycleViewModel">ViewModel providing lifecycle operations.</param>
		void Initialize(ILifecycleViewModel lifecycleViewModel);
	}
}
