using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory
{
    /// <summary>
    /// Menu category parameters.
    /// </summary>
    public class MenuCategoryParameters : Parameters
    {
        /// <summary>
        /// Keys used to store values in the bundle; renaming them breaks reading of saved
        /// parameters.
        /// </summary>
        private const string CategoryIdBundleKey = "CategoryId";
        private const string CategoryTitleBundleKey = "CategoryTitle";

        /// <summary>
        /// Gets or sets the menu category identifier.
        /// </summary>
        /// <value>The menu category identifier.</value>
        public string CategoryId
        {
            get
            {
                // Reads null when no category id was stored.
                return Bundle.GetString(null, CategoryIdBundleKey);
            }

            set
            {
                Bundle.SetString(value, CategoryIdBundleKey);
            }
        }

        /// <summary>
        /// Gets or sets the menu category title.
        /// </summary>
        /// <value>The menu category title.</value>
        public string CategoryTitle
        {
            get
            {
                // Reads null when no title was stored; the deep link handler never sets it.
                return Bundle.GetString(null, CategoryTitleBundleKey);
            }

            set
            {
                Bundle.SetString(value, CategoryTitleBundleKey);
            }
        }
    }
}
