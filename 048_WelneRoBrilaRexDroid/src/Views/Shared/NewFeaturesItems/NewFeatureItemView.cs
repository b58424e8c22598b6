/*
 * Builds a compound Android view that inflates a layout into itself and shows an image, a header
 * and a description, each set through a property. Each public constructor calls Initialize, which
 * inflates the layout and caches the three child views in fields. The JNI handle constructor skips
 * Initialize, so the text properties null-check their views.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using WelneRo.Framework.Presentation.Views;
using System;
using Android.Runtime;

namespace WelneRo.BrilaRex.Droid.Views.Shared.NewFeaturesItems
{
	public class NewFeatureItemView : ConstraintLayout
	{
		private ImageView _itemImage;
		private TextView _headerTextView;
		private TextView _descriptionTextView;

		public NewFeatureItemView(Context context) : base(context)
		{
			Initialize(context);
		}

		public NewFeatureItemView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize(context);
		}

		public NewFeatureItemView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Initialize(context);
		}

		/// <summary>
		/// Wraps an existing Java peer; no inflation happens here, so the child fields stay null.
		/// </summary>
		protected NewFeatureItemView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public string HeaderText
		{
			get => _headerTextView?.Text;
			set { if (_headerTextView != null) _headerTextView.Text = value; }
		}

		public string DescriptionText
		{
			get => _descriptionTextView?.Text;
			set { if (_descriptionTextView != null) _descriptionTextView.Text = value; }
		}

		public ImageDescriptor ItemName
		{
			set => SetImage(value);
		}

		private void SetImage(ImageDescriptor imageDescriptor)
		{
			// When the descriptor has no mapped resource, the image shown stays unchanged.
			if (ImageSourceMapper.TryGetImageResource(imageDescriptor, out var resourceId))
			{
				_itemImage.SetImageResource(resourceId);
			}
		}
		private void Initialize(Context context)
		{
			var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
			// Passing this as root attaches the inflated views as children, which lets the
			// FindViewById calls below find them.
			inflater.Inflate(WelneRo.BrilaRex.Droid.Resource.Layout.view_new_feature, this);

			_itemImage = FindViewById<ImageView>(WelneRo.BrilaRex.Droid.Resource.Id.item_img);
			_headerTextView = FindViewById<TextView>(WelneRo.BrilaRex.Droid.Resource.Id.header_textview);
			_descriptionTextView = FindViewById<TextView>(WelneRo.BrilaRex.Droid.Resource.Id.description_textview);
		}
	}
}
