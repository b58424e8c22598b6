/*
 * A list with a settable Key that also satisfies IGrouping, so grouped elements can be enumerated
 * and indexed.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Presentation.Shared
{ 
    public class Grouping<TKey, TElement> : List<TElement>, System.Linq.IGrouping<TKey, TElement>
    {
        public Grouping() { }

        public Grouping(IEnumerable<TElement> collection, TKey key) : base(collection) { Key = key; }

        public TKey Key { get; set; }
    }

}
