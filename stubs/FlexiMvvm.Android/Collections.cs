// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Collections): RecyclerView adapters over observable
// collections (plain and grouped), their view holders that bind each item, and the pager adapter.
// Written from the project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace FlexiMvvm.Collections
{
    /// <summary>A list view's items, set by the ItemsBinding.</summary>
    public interface IItemsSource<TItem>
    {
        IEnumerable<TItem> Items { get; set; }
    }

    /// <summary>A view holder of the observable adapters; the adapter hands it its item.</summary>
    public class RecyclerViewObservableViewHolder : RecyclerView.ViewHolder
    {
        public RecyclerViewObservableViewHolder(View itemView)
            : base(itemView)
        {
        }

        internal virtual void BindItem(object item, object itemsContext)
        {
        }

        internal virtual void UnbindItem()
        {
        }
    }

    /// <summary>A row that shows nothing of its item.</summary>
    public class RecyclerViewObservableEmptyViewHolder : RecyclerViewObservableViewHolder
    {
        public RecyclerViewObservableEmptyViewHolder(View itemView)
            : base(itemView)
        {
        }
    }

    /// <summary>
    /// A row bound to its item: <see cref="Bind(TItem)"/> gets the item, <see cref="Bind(BindingSet{TItem})"/>
    /// binds the item's properties and <see cref="Bind(BindingSet{TItemsContext})"/> those of the list's
    /// view model (<see cref="ItemsContext"/>).
    /// </summary>
    public abstract class RecyclerViewBindableViewHolder<TItemsContext, TItem> : RecyclerViewObservableViewHolder
        where TItemsContext : class
        where TItem : class
    {
        private BindingSet<TItem> _itemBindingSet;
        private BindingSet<TItemsContext> _itemsContextBindingSet;

        protected RecyclerViewBindableViewHolder(View itemView)
            : base(itemView)
        {
        }

        public TItemsContext ItemsContext { get; private set; }

        public TItem Item { get; private set; }

        public virtual void Bind(TItem item)
        {
        }

        public virtual void Bind(BindingSet<TItem> bindingSet)
        {
        }

        public virtual void Bind(BindingSet<TItemsContext> bindingSet)
        {
        }

        /// <summary>Gets the list's view model when the row is bound to one.</summary>
        public virtual void Bind(TItemsContext itemsContext)
        {
        }

        internal override void BindItem(object item, object itemsContext)
        {
            UnbindItem();
            Item = item as TItem;
            ItemsContext = itemsContext as TItemsContext;
            if (Item == null)
            {
                return;
            }

            // The list's view model comes first: a row may hand it on to a nested list its item binds.
            if (ItemsContext != null)
            {
                Bind(ItemsContext);
            }

            Bind(Item);
            _itemBindingSet = new BindingSet<TItem>(Item);
            Bind(_itemBindingSet);
            _itemBindingSet.Apply();

            if (ItemsContext != null)
            {
                _itemsContextBindingSet = new BindingSet<TItemsContext>(ItemsContext);
                Bind(_itemsContextBindingSet);
                _itemsContextBindingSet.Apply();
            }
        }

        internal override void UnbindItem()
        {
            _itemBindingSet?.Dispose();
            _itemBindingSet = null;
            _itemsContextBindingSet?.Dispose();
            _itemsContextBindingSet = null;
        }
    }

    public abstract class RecyclerViewBindableItemViewHolder<TItemsContext, TItem> : RecyclerViewBindableViewHolder<TItemsContext, TItem>
        where TItemsContext : class
        where TItem : class
    {
        protected RecyclerViewBindableItemViewHolder(View itemView)
            : base(itemView)
        {
        }
    }

    /// <summary>A section's header or footer row, bound to the section's key.</summary>
    public abstract class RecyclerViewBindableSectionHeaderFooterViewHolder<TItemsContext, TItem> : RecyclerViewBindableViewHolder<TItemsContext, TItem>
        where TItemsContext : class
        where TItem : class
    {
        protected RecyclerViewBindableSectionHeaderFooterViewHolder(View itemView)
            : base(itemView)
        {
        }

        /// <summary>The section's key the row shows.</summary>
        public TItem Group => Item;
    }

    /// <summary>
    /// Rows made from sections of items (a header per section, the items, a footer where the adapter gives
    /// one); rebuilt whenever the collections change.
    /// </summary>
    public abstract class RecyclerViewObservableAdapter : RecyclerView.Adapter, IItemsSource<object>
    {
        private const int NoFooter = int.MinValue;
        private readonly List<Row> _rows = new List<Row>();
        private readonly List<Action> _unsubscribe = new List<Action>();
        private IEnumerable _items;

        protected RecyclerViewObservableAdapter(RecyclerView recyclerView)
        {
            RecyclerView = recyclerView ?? throw new ArgumentNullException(nameof(recyclerView));
        }

        protected RecyclerView RecyclerView { get; }

        /// <summary>The list's view model, handed to each row.</summary>
        public object ItemsContext { get; set; }

        /// <summary>Raised with the item of a tapped row.</summary>
        public event EventHandler<ItemClickedEventArgs> ItemClicked;

        /// <summary>Raised when a tap selects a row's item (a tap toggles it: see <see cref="ItemDeselected"/>).</summary>
        public event EventHandler<ItemClickedEventArgs> ItemSelected;

        /// <summary>Raised when a tap deselects a row's item selected by an earlier tap.</summary>
        public event EventHandler<ItemClickedEventArgs> ItemDeselected;

        private readonly HashSet<object> _selectedItems = new HashSet<object>();

        private void OnItemTapped(object item)
        {
            ItemClicked?.Invoke(this, new ItemClickedEventArgs(item));
            if (_selectedItems.Remove(item))
            {
                ItemDeselected?.Invoke(this, new ItemClickedEventArgs(item));
            }
            else
            {
                _selectedItems.Add(item);
                ItemSelected?.Invoke(this, new ItemClickedEventArgs(item));
            }
        }

        public IEnumerable Items
        {
            get => _items;
            set
            {
                _items = value;
                Resubscribe();
                ReloadSections(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        IEnumerable<object> IItemsSource<object>.Items
        {
            get => _items?.Cast<object>();
            set => Items = value;
        }

        public override int ItemCount => _rows.Count;

        /// <summary>Whether a plain list starts with one header row.</summary>
        internal virtual bool HasPlainHeader => false;

        internal virtual RecyclerViewObservableViewHolder CreatePlainHeader(ViewGroup parent) => null;

        internal abstract bool IsGrouped { get; }

        protected virtual RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType) => null;

        protected virtual int OnGetItemViewType(object item) => 0;

        protected virtual RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType) => null;

        protected virtual int OnGetSectionHeaderViewType(object group) => 0;

        protected virtual RecyclerViewObservableViewHolder OnCreateSectionFooterViewHolder(ViewGroup parent, int viewType) => null;

        /// <summary>
        /// No footer, unless the adapter makes footer view holders without choosing footer types: then each
        /// section gets one footer of the default type.
        /// </summary>
        protected virtual int OnGetSectionFooterViewType(object group)
        {
            bool Overridden(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).DeclaringType != typeof(RecyclerViewObservableAdapter);
            return Overridden(nameof(OnCreateSectionFooterViewHolder)) && !Overridden(nameof(OnGetSectionFooterViewType)) ? 0 : NoFooter;
        }

        /// <summary>The sections changed: all rows are made again.</summary>
        protected virtual void ReloadSections(NotifyCollectionChangedEventArgs args)
        {
            Resubscribe();
            Rebuild();
        }

        /// <summary>The items of one section changed.</summary>
        protected virtual void ReloadSection(int section, NotifyCollectionChangedEventArgs args) => Rebuild();

        public override int GetItemViewType(int position)
        {
            var row = _rows[position];
            return (row.ViewType << 2) | (int)row.Kind;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var kind = (RowKind)(viewType & 3);
            var code = viewType >> 2;
            var holder = kind switch
            {
                RowKind.Header => IsGrouped ? OnCreateSectionHeaderViewHolder(parent, code) : CreatePlainHeader(parent),
                RowKind.Footer => OnCreateSectionFooterViewHolder(parent, code),
                _ => OnCreateItemViewHolder(parent, code)
            };
            return holder ?? new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var row = _rows[position];
            if (holder is RecyclerViewObservableViewHolder observableHolder)
            {
                // A plain list's header row is bound to the list's view model.
                observableHolder.BindItem(row.Kind == RowKind.Header && !IsGrouped ? ItemsContext : row.Value, ItemsContext);
            }

            if (row.Kind == RowKind.Item)
            {
                holder.ItemView.Click -= row.ClickHandler;
                holder.ItemView.Click += row.ClickHandler;
            }
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            (holder as RecyclerViewObservableViewHolder)?.UnbindItem();
            base.OnViewRecycled(holder);
        }

        private void Rebuild()
        {
            _rows.Clear();
            if (_items != null)
            {
                if (IsGrouped)
                {
                    foreach (var group in _items.Cast<object>().ToList())
                    {
                        var key = KeyOf(group);
                        _rows.Add(new Row(RowKind.Header, key, OnGetSectionHeaderViewType(key), null));
                        AddItems(group as IEnumerable);
                        var footerType = OnGetSectionFooterViewType(key);
                        if (footerType != NoFooter)
                        {
                            _rows.Add(new Row(RowKind.Footer, key, footerType, null));
                        }
                    }
                }
                else
                {
                    if (HasPlainHeader)
                    {
                        _rows.Add(new Row(RowKind.Header, null, 0, null));
                    }

                    AddItems(_items);
                }
            }

            NotifyDataSetChanged();
        }

        private void AddItems(IEnumerable items)
        {
            if (items == null)
            {
                return;
            }

            foreach (var item in items.Cast<object>().ToList())
            {
                _rows.Add(new Row(RowKind.Item, item, OnGetItemViewType(item), (s, e) => OnItemTapped(item)));
            }
        }

        private static object KeyOf(object group)
        {
            // The most derived Key: a group may hide its base's Key with a typed one ('new').
            for (var type = group?.GetType(); type != null; type = type.BaseType)
            {
                var key = type.GetProperty("Key", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (key != null)
                {
                    return key.GetValue(group) ?? group;
                }
            }

            return group;
        }

        private void Resubscribe()
        {
            foreach (var unsubscribe in _unsubscribe)
            {
                unsubscribe();
            }

            _unsubscribe.Clear();
            if (_items is INotifyCollectionChanged sections)
            {
                NotifyCollectionChangedEventHandler handler = (s, e) =>
                {
                    if (IsGrouped)
                    {
                        ReloadSections(e);
                    }
                    else
                    {
                        ReloadSection(0, e);
                    }
                };
                sections.CollectionChanged += handler;
                _unsubscribe.Add(() => sections.CollectionChanged -= handler);
            }

            if (IsGrouped && _items != null)
            {
                var index = 0;
                foreach (var group in _items.Cast<object>().ToList())
                {
                    var section = index++;
                    if (group is INotifyCollectionChanged groupItems)
                    {
                        NotifyCollectionChangedEventHandler handler = (s, e) => ReloadSection(section, e);
                        groupItems.CollectionChanged += handler;
                        _unsubscribe.Add(() => groupItems.CollectionChanged -= handler);
                    }
                }
            }
        }

        private enum RowKind
        {
            Item = 0,
            Header = 1,
            Footer = 2
        }

        private sealed class Row
        {
            public Row(RowKind kind, object value, int viewType, EventHandler clickHandler)
            {
                Kind = kind;
                Value = value;
                ViewType = viewType;
                ClickHandler = clickHandler;
            }

            public RowKind Kind { get; }

            public object Value { get; }

            public int ViewType { get; }

            public EventHandler ClickHandler { get; }
        }
    }

    public class ItemClickedEventArgs : EventArgs
    {
        public ItemClickedEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    /// <summary>Rows for the items of one collection.</summary>
    public abstract class RecyclerViewObservablePlainAdapter : RecyclerViewObservableAdapter
    {
        protected RecyclerViewObservablePlainAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        internal override bool IsGrouped => false;

        // A header row is shown when the subclass overrides OnCreateHeaderViewHolder.
        internal override bool HasPlainHeader
            => GetType().GetMethod(nameof(OnCreateHeaderViewHolder), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ViewGroup) }, null)?.DeclaringType != typeof(RecyclerViewObservablePlainAdapter);

        /// <summary>The header row above the items; bound to the list's view model.</summary>
        protected virtual RecyclerViewObservableViewHolder OnCreateHeaderViewHolder(ViewGroup parent) => null;

        internal override RecyclerViewObservableViewHolder CreatePlainHeader(ViewGroup parent) => OnCreateHeaderViewHolder(parent);
    }

    /// <summary>Rows for a collection of groups: a header per group (bound to its key), then its items.</summary>
    public abstract class RecyclerViewObservableGroupedAdapter : RecyclerViewObservableAdapter
    {
        protected RecyclerViewObservableGroupedAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        internal override bool IsGrouped => true;

        /// <summary>The bound groups, each as its items.</summary>
        public IEnumerable<IEnumerable<object>> GroupedItems => Items?.Cast<IEnumerable>().Select(group => group.Cast<object>());

        /// <summary>How many items the section at <paramref name="section"/> holds (header and footer not counted).</summary>
        public int GetSectionItemsCount(int section)
            => (Items?.Cast<object>().ElementAtOrDefault(section) as IEnumerable)?.Cast<object>().Count() ?? 0;
    }

    /// <summary>A page per item, each made by the fragment factory.</summary>
    public class FragmentPagerObservableAdapter : PagerAdapter
    {
        private readonly Func<object, Fragment> _fragmentFactory;
        private IList<object> _items = new List<object>();
        private INotifyCollectionChanged _observed;

        public FragmentPagerObservableAdapter(FragmentManager fragmentManager, Func<object, Fragment> fragmentFactory)
        {
            FragmentManager = fragmentManager ?? throw new ArgumentNullException(nameof(fragmentManager));
            _fragmentFactory = fragmentFactory ?? throw new ArgumentNullException(nameof(fragmentFactory));
        }

        internal FragmentManager FragmentManager { get; }

        /// <summary>The items, followed as they change when they are an observable collection.</summary>
        public IEnumerable Items
        {
            set
            {
                if (_observed != null)
                {
                    _observed.CollectionChanged -= OnItemsChanged;
                }

                _observed = value as INotifyCollectionChanged;
                if (_observed != null)
                {
                    _observed.CollectionChanged += OnItemsChanged;
                }

                _items = value?.Cast<object>().ToList() ?? new List<object>();
                NotifyDataSetChanged();
            }
        }

        /// <summary>An observable collection's changes come through as a new set of pages.</summary>
        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => Items = (IEnumerable)sender;

        public override int Count => _items.Count;

        /// <summary>The page fragment of the item at <paramref name="position"/>.</summary>
        public Fragment GetItem(int position) => _fragmentFactory(_items[position]);

        /// <summary>The page's fragment, added to the pager through the fragment manager.</summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            if (fragment != null)
                FragmentManager.BeginTransaction().Add(container.Id, fragment).CommitNow();
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (@object is Fragment fragment)
                FragmentManager.BeginTransaction().Remove(fragment).CommitNow();
        }
    }

    /// <summary>
    /// Reads the row kind an observable adapter puts in the low two bits of its view types
    /// (item 0, section header 1, section footer 2).
    /// </summary>
    public static class ViewTypeExtensions
    {
        /// <summary>A row that is not an item: a section header or footer.</summary>
        public static bool IsHeader(this int viewType) => (viewType & 3) != 0;

        public static bool IsSectionHeader(this int viewType) => (viewType & 3) == 1;
    }
}

namespace FlexiMvvm.Collections
{
    /// <summary>
    /// Reads the row kind an observable adapter puts in the low two bits of its view types
    /// (item 0, section header 1, section footer 2).
    /// </summary>
    public static class ViewType
    {
        public static bool IsItem(int viewType) => (viewType & 3) == 0;

        /// <summary>A row that is not an item: a section header or footer.</summary>
        public static bool IsHeader(int viewType) => (viewType & 3) != 0;

        public static bool IsSectionHeader(int viewType) => (viewType & 3) == 1;
    }
}

namespace FlexiMvvm.Bindings
{
    using FlexiMvvm.Collections;

    public static class AdapterBindings
    {
        public static TargetItemBinding<RecyclerViewObservablePlainAdapter, IEnumerable> ItemsBinding(this IItemReference<RecyclerViewObservablePlainAdapter> adapterReference)
            => new TargetItemOneWayCustomBinding<RecyclerViewObservablePlainAdapter, IEnumerable>(adapterReference, (adapter, items) => adapter.Items = items, () => "Items");

        /// <summary>The items, declared over <typeparamref name="TItem"/>.</summary>
        public static TargetItemBinding<RecyclerViewObservablePlainAdapter, IEnumerable<TItem>> ItemsBinding<TItem>(this IItemReference<RecyclerViewObservablePlainAdapter> adapterReference)
            => new TargetItemOneWayCustomBinding<RecyclerViewObservablePlainAdapter, IEnumerable<TItem>>(adapterReference, (adapter, items) => adapter.Items = items, () => "Items");

        public static TargetItemBinding<IItemsSource<TItem>, IEnumerable<TItem>> ItemsBinding<TItem>(this IItemReference<IItemsSource<TItem>> sourceReference)
            => new TargetItemOneWayCustomBinding<IItemsSource<TItem>, IEnumerable<TItem>>(sourceReference, (source, items) => source.Items = items, () => "Items");

        public static TargetItemBinding<RecyclerViewObservableGroupedAdapter, IEnumerable> GroupedItemsBinding(this IItemReference<RecyclerViewObservableGroupedAdapter> adapterReference)
            => new TargetItemOneWayCustomBinding<RecyclerViewObservableGroupedAdapter, IEnumerable>(adapterReference, (adapter, items) => adapter.Items = items, () => "GroupedItems");

        public static TargetItemBinding<FragmentPagerObservableAdapter, IEnumerable> ItemsBinding(this IItemReference<FragmentPagerObservableAdapter> adapterReference)
            => new TargetItemOneWayCustomBinding<FragmentPagerObservableAdapter, IEnumerable>(adapterReference, (adapter, items) => adapter.Items = items, () => "Items");

        /// <summary>Runs the source command with the tapped row's item.</summary>
        public static TargetItemBinding<RecyclerViewObservableAdapter, object> ItemClickedBinding(this IItemReference<RecyclerViewObservableAdapter> adapterReference)
        {
            var handlers = new Dictionary<EventHandler, EventHandler<ItemClickedEventArgs>>();
            object clicked = null;
            return new TargetItemOneWayToSourceCustomBinding<RecyclerViewObservableAdapter, object>(
                adapterReference,
                (adapter, handler) =>
                {
                    EventHandler<ItemClickedEventArgs> itemHandler = (s, e) =>
                    {
                        clicked = e.Item;
                        handler(s, e);
                    };
                    handlers[handler] = itemHandler;
                    adapter.ItemClicked += itemHandler;
                },
                (adapter, handler) =>
                {
                    if (handlers.TryGetValue(handler, out var itemHandler))
                    {
                        adapter.ItemClicked -= itemHandler;
                        handlers.Remove(handler);
                    }
                },
                (adapter, canExecuteCommand) => { },
                adapter => clicked,
                () => "ItemClicked");
        }
    }
}
