namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.AddNewCar
{
    /// <summary>
    /// Dialog for adding a curbside car (make, model and color) over the current screen.
    /// </summary>
    public class AddNewCarDialogFragment : BindableDialogFragmentBase<AddNewCarViewModel>
    {
        public static AddNewCarDialogFragment NewInstance()
        {
            return new AddNewCarDialogFragment();
        }
    }
}
