/*
 * Dialog body for reward terms. It inflates its layout into itself, then fills the title and
 * description text views from the constructor arguments. It is built only in code, since there is
 * no XML-inflation constructor.
 */
using Android.Content;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.TermsAndCoditions
{
    public class RewardTermsAndCoditionsDialogContent : LinearLayout
    {
        #region Constructors

        public RewardTermsAndCoditionsDialogContent(Context context, string title, string description)
            : base(context)
        {
            var inflater = (Android.Views.LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.rewards_terms_and_codition_dialog_content_view, this);
            InitializeControls(title, description);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This runs after inflation, because the text views exist only once the layout has been
        /// added to this view.
        /// </summary>
        private void InitializeControls(string title, string description)
        {
            var titleTextView = FindViewById<TextView>(Resource.Id.title_text_view);
            titleTextView.Text = title;

            var descriptionTextView = FindViewById<TextView>(Resource.Id.description_text_view);
            descriptionTextView.Text = description;
        }

        #endregion
    }
}
