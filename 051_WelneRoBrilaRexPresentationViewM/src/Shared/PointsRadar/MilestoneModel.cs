/*
 * Pairs a double, passed in as point and stored as FractionOfMostExpensive, with a hex colour
 * string; both are fixed at construction.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.PointsRadar
{
    public class MilestoneModel
    {
        public MilestoneModel(double point, string hexColor)
        {
            FractionOfMostExpensive = point;
            HexColor = hexColor;
        }

        public double FractionOfMostExpensive { get; private set; }

        public string HexColor { get; private set; }
    }
}
