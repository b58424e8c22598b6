/*
 * Result of the dispatch flow, with RestaurantId stored as a long in the result's Bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class OrderOptionResult : Result
    {
        public long RestaurantId
        {
            get => Bundle.GetLong();
            set => Bundle.SetLong(value);
        }
    }
}
