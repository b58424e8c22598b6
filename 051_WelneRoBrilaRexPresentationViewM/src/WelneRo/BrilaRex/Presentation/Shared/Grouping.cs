/*
 * A list that also has a settable Key, so it can be used as an IGrouping. The parameterless
 * constructor leaves Key at its default.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.BrilaRex.Presentation.Shared
{
    public class Grouping<TKey, TElement> : List<TElement>, IGrouping<TKey, TElement>
    {
        public Grouping()
        {
        }

        public Grouping(IEnumerable<TElement> collection, TKey key) : base(collection)
        {
            this.Key = key;
        }

        public TKey Key { get; set; }
    }
}
