/*
 * Compound view that inflates a fixed layout into itself and exposes its image, title,
 * description, primary button, alternative description and alternative button as properties for
 * callers to fill or bind. Each public constructor runs the same Initialize step, so the
 * properties are ready as soon as construction ends, whether the view is built in code or from
 * XML.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views
{
    public class AlternativeScreenStateComponent : RelativeLayout
    {
        public AlternativeScreenStateComponent(Context context) : base(context)
        {
            Initialize(context);
        }

        public AlternativeScreenStateComponent(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public AlternativeScreenStateComponent(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public AlternativeScreenStateComponent(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        /// <summary>
        /// This handle constructor skips Initialize, so an instance created through it keeps every
        /// view property null.
        /// </summary>
        protected AlternativeScreenStateComponent(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
        
        public ImageView StateImageView { get; private set; }
        
        public TextView TitleTextView { get; private set; }
        
        public TextView DescriptionTextView { get; private set; }
        
        public FrameworkButton PrimaryButton { get; private set; }
        
        public TextView AlternativeDescriptionTextView { get; private set; }
        
        public FrameworkButton AlternativeButton { get; private set; }

        private void Initialize(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated views as children of this
            // RelativeLayout.
            layoutInflater.Inflate(Resource.Layout.layout_alternative_screen_state_component, this);
            
            // The lookups must follow inflation, since they search the children just added; an id
            // missing from the layout leaves its property null.
            StateImageView = FindViewById<ImageView>(Resource.Id.alternative_screen_state_image_image_view);
            TitleTextView = FindViewById<TextView>(Resource.Id.alternative_screen_state_title_text_view);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.alternative_screen_state_description_text_view);
            PrimaryButton = FindViewById<FrameworkButton>(Resource.Id.alternative_screen_state_primary_button);
            AlternativeDescriptionTextView = FindViewById<TextView>(Resource.Id.alternative_screen_state_alternative_description_text_view);
            AlternativeButton = FindViewById<FrameworkButton>(Resource.Id.alternative_screen_state_alternative_button);
        }
    }
}
