using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.LoyaltyBar
{
    /// <summary>
    /// Represents a view model of the loyalty bar.
    /// </summary>
    public class LoyaltyBarViewModel : ViewModel
    {
        #region Fields

        private double _currentValue;
        private int _threshold;

        #endregion

        #region Constructors

        /// <summary>
        /// The decorator is created here and subscribes to this instance, so each bar owns exactly
        /// one decorator.
        /// </summary>
        public LoyaltyBarViewModel()
        {
            AccessibilityDecorator = new LoyaltyBarAccessibilityDecorator(this);
        }

        #endregion

        #region Properties

        public LoyaltyBarAccessibilityDecorator AccessibilityDecorator { get; }

        /// <summary>
        /// A current value of the loyalty.
        /// </summary>
        public double CurrentValue
        {
            get => _currentValue;
            set
            {
                // An exact double comparison: any difference, however small, raises a change.
                if(_currentValue == value)
                {
                    return;
                }

                _currentValue = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Precalculated value that represents half of the <see cref="Threshold"/>.
        /// </summary>
        public int HalfThreshold => Threshold / 2;

        /// <summary>
        /// The threshold of the loyalty.
        /// Current value ranges from zero to threshold.
        /// Additionally, its importnant to notify that <see cref="HalfThreshold"/> is
        /// also raised with this property.
        /// </summary>
        public int Threshold
        {
            // HalfThreshold uses integer division, so a threshold of 7 gives 3. It has no setter
            // of its own, so it is notified from this setter.
            get => _threshold;
            set
            {
                if (_threshold == value)
                {
                    return;
                }

                _threshold = value;
                // HalfThreshold is notified before Threshold, so it is already current when
                // bindings react to Threshold.
                RaisePropertyChanged(nameof(HalfThreshold));
                RaisePropertyChanged();
            }
        }

        #endregion
    }
}
