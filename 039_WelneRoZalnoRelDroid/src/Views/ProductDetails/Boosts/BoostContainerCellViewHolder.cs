/*
 * View holder for one category of product additions, shown as a cell with a title, a validation
 * icon, a validation message, a view-all button and a nested horizontal list of boosts. The
 * constructor finds the child views and gives the nested RecyclerView its own
 * BoostsRecyclerViewAdapter. Two Bind overloads then wire it up. The one typed to
 * ProductDetailsViewModel sends taps in the nested list to SelectAdditionCommand and runs
 * ShowAllAdditionsCommand from the button. The one typed to the category item binds the title, the
 * nested items, and the validation icon and message. Both overloads bind the same adapter, which
 * is why it is built in the constructor.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using Orientation = Android.Widget.Orientation;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts
{
    using WelneRo.ZalnoRel.Droid.Utils;

    public class BoostContainerCellViewHolder : RecyclerViewBindableItemViewHolder<ProductDetailsViewModel, Presentation.ViewModels.ProductDetails.Boosts.ProductAdditionCategoryItemViewModel>
    {
        private readonly TextView _nameTextView;
        private readonly ImageView _validationIconImageView;
        private readonly Button _viewAllButton;
        private readonly InlineMessageView _validationInlineMessageView;

        private readonly RecyclerView _boostsRecyclerView;
        private readonly BoostsRecyclerViewAdapter _boostsRecyclerViewAdapter;

        public BoostContainerCellViewHolder(object itemsContext, View itemView)
            : base(itemView)
        {
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.containerTitleTextView);
            _validationIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.validationIconImageView);
            _viewAllButton = ItemView.FindViewById<Button>(Resource.Id.viewAllButton);
            _boostsRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.boostsRecyclerView);
            _validationInlineMessageView = ItemView.FindViewById<InlineMessageView>(Resource.Id.validationMessageIconImageView);

            // The itemsContext the constructor receives is used only here, where it is passed on
            // to the nested adapter.
            _boostsRecyclerViewAdapter = new BoostsRecyclerViewAdapter(itemsContext, _boostsRecyclerView);

            // The LinearLayoutManager's Orientation property takes an int, so the enum is cast;
            // with horizontal orientation, the boosts inside one category scroll sideways within
            // the cell.
            _boostsRecyclerView.SetLayoutManager(new LinearLayoutManager(ItemView.Context)
            {
                Orientation = (int)Orientation.Horizontal,
            });

            _boostsRecyclerView.SetAdapter(_boostsRecyclerViewAdapter);
        }

        public override void Bind(BindingSet<ProductDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Item clicks raised by the nested adapter go to the parent view model's command, not
            // the category item's.
            bindingSet
                .Bind(_boostsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectAdditionCommand);

            // Item is evaluated when this method runs, so the command gets the category item the
            // holder shows at that point.
            bindingSet
                .Bind(_viewAllButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowAllAdditionsCommand)
                .WithCommandParameter(Item);
        }

        public override void Bind(BindingSet<Presentation.ViewModels.ProductDetails.Boosts.ProductAdditionCategoryItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // OneTime is applied only to the title; the other category bindings carry no such
            // modifier.
            bindingSet
                .Bind(_nameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name)
                .OneTime();

            // The category's AdditionItems become the items of the nested adapter, which fills the
            // horizontal list.
            bindingSet
                .Bind(_boostsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.AdditionItems);

            // Icon visibility follows IsValid, passed through InvertVisibleGoneValueConverter.
            bindingSet
                .Bind(_validationIconImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsValid)
                .WithConversion<InvertVisibleGoneValueConverter>();

            // The icon's image resource comes from the MessageType of ValidationInlineMessage,
            // mapped by InlineMessageTypeImageValueConverter, so visibility and image come from
            // two separate properties.
            bindingSet
                .Bind(_validationIconImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.ValidationInlineMessage.MessageType)
                .WithConversion<InlineMessageTypeImageValueConverter>();

            // The whole ValidationInlineMessage view model is handed to the inline message view,
            // which renders it itself.
            bindingSet
                .Bind(_validationInlineMessageView)
                .For(v => v.ViewModelBinding())
                .To(vm => vm.ValidationInlineMessage);
        }
    }
}
