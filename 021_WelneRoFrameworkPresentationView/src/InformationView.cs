/*
 * A card view that inflates a fixed layout holding a container, an icon and a description text,
 * which callers or XML attributes can set: icon, text, text color and background. Every
 * constructor runs Initialize, which inflates the layout and caches the three child views. Only
 * the constructors that receive an attribute set apply styled values. Each setter does nothing
 * when its child view was not found.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Presentation;

namespace WelneRo.Framework.Presentation.Views
{
    public class InformationView : ContainerCardView
    {
        private ViewGroup _containerViewGroup;
        private ImageView _informationIconImageView;
        private TextView _descriptionTextView;

        public InformationView(Context context) : base(context)
        {
            Initialize();
        }

        public InformationView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(attrs);
        }

        public InformationView(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(attrs);
        }

        /// <summary>
        /// The JNI handle constructor also inflates the layout and caches the children, but it has
        /// no attributes to apply.
        /// </summary>
        public InformationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public string DescriptionText
        {
            // Returns null while the description view is missing, and the setter then ignores the
            // value.
            get => _descriptionTextView?.Text;
            set
            {
                if (_descriptionTextView != null)
                {
                    _descriptionTextView.Text = value;
                }
            }
        }

        public void SetTextColor(Android.Graphics.Color color)
        {
            _descriptionTextView?.SetTextColor(color);
        }

        public void SetInformationIcon(int imageResource)
        {
            _informationIconImageView?.SetImageResource(imageResource);
        }

        private void Initialize(Android.Util.IAttributeSet attrs = null)
        {
            // Passing this view as the root attaches the inflated layout to it and returns this
            // view, so the lookups below search the inflated children.
            var view = Inflate(Context, Resource.Layout.layout_information_view, this);
            _containerViewGroup = view.FindViewById<ViewGroup>(Resource.Id.informationview_container_viewgroup);
            _informationIconImageView = view.FindViewById<ImageView>(Resource.Id.informationview_icon_imageview);
            _descriptionTextView = view.FindViewById<TextView>(Resource.Id.informationview_description_textview);

            if (attrs != null)
            {
                // The styled array must be recycled after use, so the reads sit in a try block and
                // the finally recycles it even if a read throws.
                var attrsArray = Context.ObtainStyledAttributes(attrs, Resource.Styleable.InformationView, 0, 0);
                try
                {
                    // Each attribute is applied only when it is present in XML, so unset ones keep
                    // the layout's defaults.
                    if (attrsArray.HasValue(Resource.Styleable.InformationView_src))
                    {
                        // The fallback icon is used only when the value present is not a resource
                        // reference.
                        SetInformationIcon(attrsArray.GetResourceId(Resource.Styleable.InformationView_src,
                            Presentation.Resource.Drawable.ic_caution_24));
                    }

                    if (attrsArray.HasValue(Resource.Styleable.InformationView_text))
                    {
                        DescriptionText = attrsArray.GetString(Resource.Styleable.InformationView_text);
                    }

                    if (attrsArray.HasValue(Resource.Styleable.InformationView_textColor))
                    {
                        SetTextColor(attrsArray.GetColor(Resource.Styleable.InformationView_textColor,
                            (int) Resource.Attribute.onBackgroundColor));
                    }

                    if (attrsArray.HasValue(Resource.Styleable.InformationView_background))
                    {
                        SetBackgroundColor(attrsArray.GetColor(Resource.Styleable.InformationView_background,
                            (int)Resource.Attribute.onSurfaceVariant2Color));
                    }

                }
                finally
                {
                    attrsArray.Recycle();
                }
            }
        }

        /// <summary>
        /// Colors the inner container rather than the card itself, and does nothing if the
        /// container was not found.
        /// </summary>
        public void SetBackgroundColor(Android.Graphics.Color backgroundColor)
        {
            _containerViewGroup?.SetBackgroundColor(backgroundColor);
        }

    }

}
