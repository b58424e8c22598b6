// Stand-in for FlexiMvvm (FlexiMvvm.Collections), written from the project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using FlexiMvvm.ViewModels;

namespace FlexiMvvm.Collections
{
    /// <summary>
    /// An observable list with range operations; each range operation raises one Reset change.
    /// </summary>
    public class ObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        public ObservableCollection()
        {
        }

        public ObservableCollection(IEnumerable<T> items)
            : base(items ?? Enumerable.Empty<T>())
        {
        }

        public void AddRange(IEnumerable<T> items) => InsertRange(Count, items);

        public void InsertRange(int index, IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            CheckReentrancy();
            var position = index;
            foreach (var item in items.ToList())
            {
                Items.Insert(position++, item);
            }

            if (position != index)
            {
                RaiseReset();
            }
        }

        public void RemoveRange(int index, int count)
        {
            CheckReentrancy();
            for (var i = 0; i < count; i++)
            {
                Items.RemoveAt(index);
            }

            if (count > 0)
            {
                RaiseReset();
            }
        }

        /// <summary>
        /// Replaces all items with <paramref name="items"/>.
        /// </summary>
        public void ReplaceWith(IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            CheckReentrancy();
            var newItems = items.ToList();
            Items.Clear();
            foreach (var item in newItems)
            {
                Items.Add(item);
            }

            RaiseReset();
        }

        /// <summary>Raises PropertyChanged for <paramref name="propertyName"/>.</summary>
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        private void RaiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    /// <summary>
    /// A group: an observable list of items under a key (the group header).
    /// </summary>
    public class ObservableCollection<TKey, TItem> : ObservableCollection<TItem>, IGrouping<TKey, TItem>
    {
        public ObservableCollection(TKey key, IEnumerable<TItem> items = null)
            : base(items ?? Enumerable.Empty<TItem>())
        {
            Key = key;
        }

        public TKey Key { get; }
    }

    public class GroupingObservableCollection<TKey, TItem> : ObservableCollection<TKey, TItem>
    {
        public GroupingObservableCollection(TKey key, IEnumerable<TItem> items = null)
            : base(key, items)
        {
        }
    }

    /// <summary>
    /// A group of view model rows under a view model header.
    /// </summary>
    public class GroupingObservableCollection : GroupingObservableCollection<IViewModel, IViewModel>
    {
        public GroupingObservableCollection(IViewModel key, IEnumerable<IViewModel> items = null)
            : base(key, items)
        {
        }
    }

    /// <summary>
    /// A dictionary that raises collection and property changes when entries are added, replaced or removed.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue>,
        INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Count => _dictionary.Count;

        public bool IsReadOnly => false;

        public ICollection<TKey> Keys => _dictionary.Keys;

        public ICollection<TValue> Values => _dictionary.Values;

        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys => _dictionary.Keys;

        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values => _dictionary.Values;

        public TValue this[TKey key]
        {
            get => _dictionary[key];
            set
            {
                if (_dictionary.TryGetValue(key, out var oldValue))
                {
                    if (EqualityComparer<TValue>.Default.Equals(oldValue, value))
                    {
                        return;
                    }

                    _dictionary[key] = value;
                    RaiseChanged(new NotifyCollectionChangedEventArgs(
                        NotifyCollectionChangedAction.Replace,
                        new KeyValuePair<TKey, TValue>(key, value),
                        new KeyValuePair<TKey, TValue>(key, oldValue)));
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public void Add(TKey key, TValue value)
        {
            _dictionary.Add(key, value);
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value)));
        }

        public void Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);

        public bool Remove(TKey key)
        {
            if (!_dictionary.TryGetValue(key, out var value))
            {
                return false;
            }

            _dictionary.Remove(key);
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, value)));
            return true;
        }

        public bool Remove(KeyValuePair<TKey, TValue> item) => Contains(item) && Remove(item.Key);

        public void Clear()
        {
            if (_dictionary.Count == 0)
            {
                return;
            }

            _dictionary.Clear();
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool ContainsKey(TKey key) => _dictionary.ContainsKey(key);

        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)_dictionary).Contains(item);

        public bool TryGetValue(TKey key, out TValue value) => _dictionary.TryGetValue(key, out value);

        /// <summary>Returns the value under <paramref name="key"/>, or the default when there is none.</summary>
        public TValue GetValueOrDefault(TKey key) => _dictionary.TryGetValue(key, out var value) ? value : default;

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)_dictionary).CopyTo(array, arrayIndex);

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _dictionary.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void RaiseChanged(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }
    }
}
