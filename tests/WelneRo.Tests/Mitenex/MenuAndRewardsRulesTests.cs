/*
 * Covers modifier group titles, single-choice selection inside a modifiers group, and how the
 * rewards header and account balance read loyalty figures. Those figures come from the string
 * dictionary of additional info. Group builds a named group with a given constraint kind, min and
 * max, and one modifier per id. Each test then drives the view models or extensions over that
 * group.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Mitenex.Application.Services.Menu.Extensions;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MenuAndRewardsRulesTests
    {
        /// <summary>
        /// Sets both the constraint kind and the min/max limits. The title test keeps min 1 and max
        /// 3 fixed, so each expected title shows which limit that kind prints.
        /// </summary>
        private static ModifiersGroup Group(SelectionConstraints constraints, int min, int max, params string[] modifierIds)
        {
            var group = new ModifiersGroup
            {
                Name = "Salsa",
                SelectionConstraints = constraints,
                Constraints = new ModifiersGroupConstraints { MinSelects = min, MaxSelects = max },
            };
            foreach (var id in modifierIds)
            {
                group.Modifiers.Add(new Modifier(id) { Name = id });
            }

            return group;
        }

        [Theory]
        [InlineData(2, "Salsa (Choose up to 3)")]
        [InlineData(3, "Salsa (Choose at least 1)")]
        [InlineData(4, "Salsa (Choose 3)")]
        [InlineData(5, "Salsa (Choose 1 to 3)")]
        [InlineData(1, "Salsa")]
        public void Modifiers_group_title_names_its_limits(int constraintId, string title)
        {
            // Looks up the SelectionConstraints instance whose Id matches the case. For example,
            // id 4 picks StrictQuantity, and with min 1 and max 3 its title reads "Choose 3".
            // Single throws if no instance or several match.
            var constraints = new[] { SelectionConstraints.NoConstraints, SelectionConstraints.UpperLimitOnly, SelectionConstraints.LowerLimitOnly, SelectionConstraints.StrictQuantity, SelectionConstraints.LowerAndUpperLimit }
                .Single(c => c.Id == constraintId);

            Assert.Equal(title, Group(constraints, 1, 3).GetNameWithConstraints());
        }

        [Fact]
        public void Full_single_choice_group_swaps_the_selection_and_reports_the_dropped_row()
        {
            // StrictQuantity with min 1 and max 1 makes the group require exactly one choice.
            var source = Group(SelectionConstraints.StrictQuantity, 1, 1, "mild", "hot");
            var header = ModifiersGroupHeaderViewModel.Create("g1", source, string.Empty);
            var items = source.Modifiers.Select(m => ModifiersGroupItemViewModel.Create(m, "g1")).ToList();
            var group = new ModifiersGroupObservableCollection(header, items);
            var dropped = new List<string>();

            // Nothing is selected yet, so validation fails and the header switches to the error
            // state.
            Assert.False(group.Validate());
            Assert.Equal(ModifiersGroupState.Error, header.State);

            // Selecting a second item in a full single-choice group drops the first item. The
            // callback receives the dropped item, which is how the caller learns which row to
            // clear.
            group.SelectItem(items[0], item => dropped.Add(item.Id));
            group.SelectItem(items[1], item => dropped.Add(item.Id));

            Assert.Equal(new[] { "hot" }, group.GetSelectedItems().Select(i => i.Id));
            Assert.Equal(new[] { "mild" }, dropped);
            // No second Validate call is made, so the selection itself must bring the header back
            // to valid.
            Assert.True(header.IsValid);
        }

        [Theory]
        [InlineData("120", "100", "0.05", "120 of 100 points (0.05 points per dollar)")]
        [InlineData("lots", "10.5", null, "0 of 0 points (0 points per dollar)")] // unparsable or missing values read as 0
        public void Rewards_header_reads_points_from_the_balance_additional_info(string unbanked, string threshold, string rate, string pointsText)
        {
            // Unbanked points and the threshold are read from these keys, and the rate from its
            // own key. In the first case this reads 120, 100 and 0.05. In the second case the
            // threshold of 10.5 also reads as 0, so only whole numbers count there.
            var info = new Dictionary<string, string> { ["UnbankedPointsKey"] = unbanked, ["PointsConversionThresholdKey"] = threshold };
            if (rate != null)
            {
                info["PointsToCurrencyExchangeRateKey"] = rate;
            }

            var header = RewardsHeaderViewModel.Create("Ann");
            // The first balance argument, 7, is what shows up as "$7" in BucksAmountText.
            header.UpdateRewardsHeaderViewModel(new LoyaltyBalance(new AccountBalance(7, 1, info)));

            Assert.Equal("$7", header.BucksAmountText);
            Assert.Equal(pointsText, header.MitenexPointsText);
        }

        [Fact]
        public void Exchange_rate_reads_the_same_where_the_decimal_separator_is_a_comma()
        {
            var culture = CultureInfo.CurrentCulture;
            // fr-FR writes decimals with a comma, so still getting 0.05 from "0.05" shows the rate
            // is parsed independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                var info = new Dictionary<string, string> { ["PointsToCurrencyExchangeRateKey"] = "0.05" };

                Assert.Equal(0.05, new AccountBalance(7, 1, info).GetPointsToCurrencyExchangeRate());
            }
            finally
            {
                // Restores the thread's culture so that later tests do not run under fr-FR.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
