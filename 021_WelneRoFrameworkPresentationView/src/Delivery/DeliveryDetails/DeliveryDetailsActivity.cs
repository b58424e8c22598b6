namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails
{
    /// <summary>
    /// Screen for the apartment, floor, building and label of a chosen delivery address; it reports
    /// back a SelectLocationFlowResult to the location flow.
    /// </summary>
    public class DeliveryDetailsActivity : BindableAppCompatActivityBase<DeliveryDetailsViewModel, DeliveryDetailsParameters>
    {
    }
}
