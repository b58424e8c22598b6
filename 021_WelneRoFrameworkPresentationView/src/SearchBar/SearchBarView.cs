/*
 * Builds a search bar by inflating a layout that holds a ClearableEditText into this view. Init
 * then puts a search icon at the start of the inner field and applies the hint from XML. Focus
 * requests go to that ClearableEditText, which passes them on to its inner field.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Presentation;
using Id = WelneRo.Framework.Presentation.Resource.Id;

namespace WelneRo.Framework.Presentation.Views.SearchBar
{
    public class SearchBarView : LinearLayout
    {
        // Constructors

        public SearchBarView(Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Init(context, attrs);
        }

        // Properties

        public WelneRo.Framework.Presentation.Views.CustomEditText.ClearableEditText SearchEditText
        {
            get;
            protected set;
        }

        /// <summary>
        /// This is null until Init has assigned SearchEditText; after that it is the wrapped
        /// field's clear button.
        /// </summary>
        public ImageButton ClearTextImageButton => SearchEditText?.ClearButton;

        // Methods

        private void Init(Context context, IAttributeSet attrs)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.layout_search_bar, this);

            SearchEditText = FindViewById<WelneRo.Framework.Presentation.Views.CustomEditText.ClearableEditText>(Resource.Id.search_bar_edit_text);
            SetupSearchIcon(SearchEditText.EditText);

            var styleAttributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.SearchBar);

            try
            {
                // This runs after the ClearableEditText has set its own hint, so the SearchBar
                // hint wins. An absent attribute leaves the hint null.
                SearchEditText.EditText.Hint = styleAttributes.GetString(Resource.Styleable.SearchBar_android_hint);
            }
            finally
            {
                styleAttributes.Recycle();
            }
        }

        public override bool RequestFocus([GeneratedEnum] Android.Views.FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect)
        {
            return SearchEditText.RequestFocus(direction, previouslyFocusedRect);
        }

        public override void ClearFocus()
        {
            SearchEditText.ClearFocus();
        }

        private void SetupSearchIcon(EditText editText)
        {
            // The arguments are left, top, right and bottom, and zero means no drawable, so only a
            // left icon is drawn, at its intrinsic size.
            editText.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_search_24, 0, 0, 0);
        }
    }
}
