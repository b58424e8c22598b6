namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    /// <summary>
    /// Screen listing the saved curbside cars; it reports the chosen car back as a SelectCarResult.
    /// </summary>
    public class SelectCarActivity : BindableAppCompatActivityBase<SelectCarViewModel, SelectCarParameters>
    {
    }
}
