using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views.Interactor
{
	/// <summary>
	/// Represents an interactor.
	/// </summary>
	public abstract class FrameworkInteractor : IInteractor
	{
		/// <summary>
		/// Held weakly so the interactor does not keep the view model alive after its screen goes
		/// away.
		/// </summary>
		private WeakReference<ILifecycleViewModel> _lifecycleViewModelReference;

		/// <summary>
		/// Initializes the interactor.
		/// </summary>
		/// <param name="lifecycleViewModel">ViewModel providing lifecycle operations.</param>
		/// <exception cref="System.ArgumentNullException">lifecycleViewModel</exception>
		public virtual void Initialize(ILifecycleViewModel lifecycleViewModel)
		{
			if (lifecycleViewModel == null)
			{
				throw new ArgumentNullException(nameof(lifecycleViewModel));
			}

			// Calling this again replaces the link, so the interactor follows only the most recent
			// view model.
			_lifecycleViewModelReference = new WeakReference<ILifecycleViewModel>(lifecycleViewModel);
		}

		/// <summary>
		/// Gets the associated ViewModel as <see cref="ILifecycleViewModel"/>.
		/// Use this to get the ViewModel you set in the <see cref="Initialize"/> method.
		/// If the interactor was not initialized properly, calling this method will result in exception.
		/// </summary>
		/// <returns>The ViewModel.</returns>
		/// <exception cref="System.InvalidOperationException">Interactor is not initialized.</exception>
		protected ILifecycleViewModel GetViewModel()
		{
			if (_lifecycleViewModelReference == null)
			{
				throw new InvalidOperationException("Interactor is not initialized.");
			}

			// The result of TryGetTarget is ignored, so a collected view model comes back as null
			// rather than throwing. Callers must check for null.
			_lifecycleViewModelReference.TryGetTarget(out var viewModel);
			return viewModel;
		}
	}
}
