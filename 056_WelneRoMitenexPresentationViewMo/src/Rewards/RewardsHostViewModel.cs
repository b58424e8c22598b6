/*
 * Keeps the RewardsParameters passed to the lifecycle Initialize call and exposes them as a
 * bindable Parameters property.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsHostViewModel : LifecycleViewModel<RewardsParameters>
    {
        #region Private Fields

        private RewardsParameters _parameters;

        #endregion

        #region Properties

        public RewardsParameters Parameters
        {
            get => _parameters;
            private set
            {
                // The static object.Equals accepts nulls on either side, and equal parameters
                // raise no notification.
                if (Equals(_parameters, value))
                {
                    return;
                }

                _parameters = value;
                RaisePropertyChanged(nameof(Parameters));
            }
        }
        #endregion

        #region Methods

        public override void Initialize(RewardsParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // Set after the base call, so the stored value and its notification follow base
            // initialization.
            Parameters = parameters;
        }

        #endregion
    }
}
