/*
 * Immutable option reference holding an Id and a quantity; the comparers in this namespace match
 * options by OptionId only.
 */
namespace WelneRo.ZalnoRel.Application.Domain.FavoriteProduct
{
    public class Option
    {
        public Option(string optionId, int quantity)
        {
            OptionId = optionId;
            Quantity = quantity;
        }

        public string OptionId { get; private set; }
        public int Quantity { get; private set; }
    }
}
