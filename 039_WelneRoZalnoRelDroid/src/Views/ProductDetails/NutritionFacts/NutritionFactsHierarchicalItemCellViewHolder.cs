/*
 * Nutrition facts row that can contain sub-rows. It shows the item's name, mass and percent, and
 * it nests a vertical RecyclerView driven by its own NutritionFactsRecyclerViewAdapter. That inner
 * adapter receives the item's Children, so a hierarchy is displayed by nesting adapters one inside
 * another. The row view is made non-interactive, and the item's DisplayName is used as its
 * accessibility content description.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using WelneRo.ZalnoRel.Droid.Bindings;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts
{
    public class NutritionFactsHierarchicalItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, NutritionalFactsItem>
    {
        private readonly NutritionFactsRecyclerViewAdapter _itemsRecyclerAdapter;

        public NutritionFactsHierarchicalItemCellViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.name);
            Mass = ItemView.FindViewById<TextView>(Resource.Id.mass);
            Percent = ItemView.FindViewById<TextView>(Resource.Id.percent);
            ItemsRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.childItemsRecyclerView);

            // Turning nested scrolling off keeps the inner list from taking part in nested
            // scrolling with the outer list.
            ItemsRecyclerView.NestedScrollingEnabled = false;
            // No orientation is given, so the default vertical LinearLayoutManager stacks the
            // children under the parent row.
            ItemsRecyclerView.SetLayoutManager(new LinearLayoutManager(itemView.Context));

            _itemsRecyclerAdapter = new NutritionFactsRecyclerViewAdapter(ItemsRecyclerView);

            ItemsRecyclerView.SetAdapter(_itemsRecyclerAdapter);

            // As with the child rows, clicking, long clicking and the enabled state are turned
            // off, so this row does not respond to touch.
            itemView.Clickable = false;
            itemView.LongClickable = false;
            itemView.Enabled = false;
        }

        private TextView Name { get; }
        private TextView Mass { get; }
        private TextView Percent { get; }
        private RecyclerView ItemsRecyclerView { get; }

        public override void Bind(BindingSet<NutritionalFactsItem> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(Name)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet
                .Bind(Mass)
                .For(v => v.TextBinding())
                .To(vm => vm.Mass);

            bindingSet
                .Bind(Percent)
                .For(v => v.TextBinding())
                .To(vm => vm.Percent);

            // Children feeds the inner adapter, which builds its own holders for each sub-item.
            bindingSet
                .Bind(_itemsRecyclerAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Children);

            // The whole row gets DisplayName as its content description, separate from the three
            // visible texts.
            bindingSet
                .Bind(ItemView)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.DisplayName);
        }
    }
}
