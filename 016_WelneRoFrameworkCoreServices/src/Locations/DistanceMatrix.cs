/*
 * Holds rows copied into a new list at construction; leaving rows out, or passing null, gives an
 * empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class DistanceMatrix
    {
        public DistanceMatrix(IEnumerable<Row> rows = null)
        {
            Rows = rows?.ToList() ?? new List<Row>();
        }

        public IReadOnlyCollection<Row> Rows { get; private set; }
    }
}
