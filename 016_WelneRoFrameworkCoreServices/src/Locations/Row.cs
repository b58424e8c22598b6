/*
 * Wraps a sequence of Element objects as a read-only collection. The input is copied, and the
 * collection is empty rather than null when none was given.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class Row
    {
        public Row(IEnumerable<Element> elements = null)
        {
            _elements = elements?.ToList();
        }

        public IReadOnlyCollection<Element> Elements => _elements ?? (_elements = new List<Element>());

        private List<Element> _elements;
    }
}
