/*
 * Snapshot of a car list. The constructor copies the given sequence, and a null sequence reads
 * back as an empty collection on first access.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Curbside
{
    public class CarsState
    {
        private List<Car> _cars;
        
        public CarsState(IEnumerable<Car> cars)
        {
            _cars = cars?.ToList();
        }

        public IReadOnlyCollection<Car> Cars => _cars ?? (_cars = new List<Car>());
    }
}
