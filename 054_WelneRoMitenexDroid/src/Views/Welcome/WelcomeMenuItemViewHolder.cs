/*
 * Binds a welcome menu row. The constructor finds the title text view and the cached image view
 * once. Bind uses only the item's WelcomeMenuItemViewModel, setting the title text and the image
 * source from ThumbnailUrl.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Droid.Views.Welcome
{
	public class WelcomeMenuItemViewHolder : RecyclerViewBindableItemViewHolder<WelcomeViewModel, WelcomeMenuItemViewModel>
	{
		public WelcomeMenuItemViewHolder(View itemView) : base(itemView)
		{
			MainImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.iv_welcomeDrink);
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.tv_welcomeTitle);
		}

		private MvxCachedImageView MainImageView { get; }
		private TextView TitleTextView { get; }

		public override void Bind(BindingSet<WelcomeMenuItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet
				.Bind(TitleTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Title);

			// The thumbnail URL is bound as the image path of the cached image view rather than as
			// a loaded bitmap.
			bindingSet
				.Bind(MainImageView)
				.For(v => v.ImagePathBinding())
				.To(vm => vm.ThumbnailUrl);
		}
	}
}
