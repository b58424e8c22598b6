/*
 * Plain data holder for a titled, counted group of locations of one type.
 */
using System.Diagnostics.CodeAnalysis;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class LocationsGroup
    {
        public string? Title { get; set; }
        public int Count { get; set; }
        public LocationGroupType Type { get; set; }
    }
}
