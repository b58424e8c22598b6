namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Components.ComboGroup {
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using FlexiMvvm.Bindings;
	using WelneRo.Framework.Presentation.Views;
	using FlexiMvvm.Commands;
	using FlexiMvvm.Collections;
	using FFImageLoading.Cross;
	using AndroidX.Fragment.App;
	using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
	using WelneRo.Mitenex.Droid.Utils;
	using Android.Content.Res;
	
	public class ComboGroupHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<IComboBundleViewModel, ComboGroupHeaderViewModel> {
		private const int HeaderComboImageWidthDimensionId = 2131099970;
		private const int HeaderComboImageHeightDimensionId = 2131099940;

		public ComboGroupHeaderViewHolder(View itemView) : base(itemView) {
			ComboImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.comboImageView);
			HeaderTextView = itemView.FindViewById<TextView>(Resource.Id.comboHeaderTextView);
			DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.comboDescriptionTextView);
			ToggleButton = itemView.FindViewById<Button>(Resource.Id.comboToggleButton);
			PriceTextView = itemView.FindViewById<TextView>(Resource.Id.comboPriceTextView);
		}

		private MvxCachedImageView ComboImageView { get; }
		private TextView HeaderTextView { get; }
		private TextView DescriptionTextView { get; }
		private Button ToggleButton { get; }
		private TextView PriceTextView { get; }

		public override void Bind(BindingSet<ComboGroupHeaderViewModel> bindingSet) {
			base.Bind(bindingSet);

			bindingSet.Bind(ComboImageView)
				.For(v => v.ImagePathWithParamsBinding(new ImageBindingParams {
					DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(HeaderComboImageWidthDimensionId),
					DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(HeaderComboImageHeightDimensionId),
					IgnoreAspectRatio = true
				}))
				.To(vm => vm.ComboImage);

			bindingSet.Bind(HeaderTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Header);

			bindingSet.Bind(DescriptionTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Description);

			bindingSet.Bind(PriceTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.PriceText);

			bindingSet.Bind(ToggleButton)
				.For(v => v.TextBinding())
				.To(vm => vm.ToggleComboActionText);

			bindingSet.Bind(ToggleButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.ToggleComboCommand);
		}
	}
}
