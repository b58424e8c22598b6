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
	using AndroidX.Fragment.App;
	using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
	using AndroidX.RecyclerView.Widget;
	using WelneRo.Framework.Views;
	using WelneRo.Framework.Presentation.Views.InlineMessage;
	
	public class ComboGroupItemViewHolder : RecyclerViewBindableItemViewHolder<IComboBundleViewModel, ComboGroupItemViewModel> {
		private const int InlineMessageViewId = 2131297178;
		private const int HeaderTextViewId = 2131297179;
		private const int ProductsRecyclerViewId = 2131297180;
		private const int ViewAllButtonId = 2131297181;
		private const int ProductColumnWidthDimensionId = 2131099950;

		public ComboGroupItemViewHolder(View itemView) : base(itemView) {
			HeaderTextView = itemView.FindViewById<TextView>(HeaderTextViewId);
			ViewAllButton = itemView.FindViewById<Button>(ViewAllButtonId);
			InlineMessageViewHolder = new InlineMessageViewHolder(itemView.FindViewById<InlineMessageView>(InlineMessageViewId));
			ProductsRecyclerView = itemView.FindViewById<RecyclerView>(ProductsRecyclerViewId);

			ProductsAdapter = new ComboProductItemRecyclerAdapter(ProductsRecyclerView);

			var productsLayoutManager = new AutoFitGridLayoutManager(
				ItemView.Context,
				ProductColumnWidthDimensionId);
			ProductsRecyclerView.SetLayoutManager(productsLayoutManager);
			ProductsRecyclerView.SetAdapter(ProductsAdapter);
		}

		private TextView HeaderTextView { get; }
		private TextView ViewAllButton { get; }
		private InlineMessageViewHolder InlineMessageViewHolder { get; }
		private RecyclerView ProductsRecyclerView { get; }
		private ComboProductItemRecyclerAdapter ProductsAdapter { get; }

		public override void Bind(BindingSet<ComboGroupItemViewModel> bindingSet) {
			base.Bind(bindingSet);

			bindingSet.Bind(HeaderTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Header);

			bindingSet.Bind(ViewAllButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.NavigateToViewAllCommand);

			bindingSet.Bind(ProductsAdapter)
				.For(v => v.ItemsBinding())
				.To(vm => vm.ProductItems);

			bindingSet.Bind(InlineMessageViewHolder)
				.For(v => v.SetViewModelBinding())
				.To(vm => vm.ErrorInlineMessageViewModel);
		}


		public override void Bind(IComboBundleViewModel itemsContext) {
			base.Bind(itemsContext);

			ProductsAdapter.ItemsContext = itemsContext;
		}
	}
}
