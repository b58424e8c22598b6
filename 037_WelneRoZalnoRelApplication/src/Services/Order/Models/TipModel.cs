/*
 * One tip choice, with its title, its value and flags for selection and custom entry.
 */
namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class TipModel
    {
        public string Title { get; set; }

        public bool IsSelected { get; set; }

        public double Value { get; set; }

        public bool IsCustom { get; set; }
    }
}
