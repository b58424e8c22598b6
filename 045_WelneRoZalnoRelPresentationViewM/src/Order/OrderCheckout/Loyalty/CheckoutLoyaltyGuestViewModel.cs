/*
 * Shows a guest's loyalty points at checkout. Initialize stores the points, and the title and
 * description are formatted from resource strings each time they are read. The description
 * switches at 250 points: below that it names the threshold, and from 250 up it is a fixed text.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty
{
    public class CheckoutLoyaltyGuestViewModel : ViewModel
    {
        private const double _pointThreshold = 250.0;

        private double points;

        public void Initialize(double points)
        {
            Points = points;
        }

        public double Points
        {
            get => points;

            private set
            {
                // Setting the same value raises nothing; otherwise TitleString and Description are
                // re-announced because both are computed from Points.
                if (points == value)
                {
                    return;
                }

                points = value;

                RaisePropertyChanged(nameof(TitleString));
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(Points));
            }
        }

        public string TitleString
        {
            get => string.Format(Common.Resources.Strings.Order_Checkout_Loyalty_Guest_Title, Points);
        }

        public string Description
        {
            get
            {
                // For example, 249.5 points gives Description1 formatted with 250, while exactly
                // 250 gives Description2.
                if (Points < _pointThreshold)
                {
                    return string.Format(Common.Resources.Strings.Order_Checkout_Loyalty_Guest_Description1,
                        _pointThreshold);
                }

                return Common.Resources.Strings.Order_Checkout_Loyalty_Guest_Description2;
            }
        }
    }
}
