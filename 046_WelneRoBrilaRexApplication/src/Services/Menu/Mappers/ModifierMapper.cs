/*
 * Turns a product's menu data, for one selected size, into the customization model a user edits:
 * an included group, the other available modifier groups, two-choice options and a customization
 * mode. CreateProductCustomizationInfo drives the work. It builds groups through
 * CreateModifiersGroups, which maps each modifier with CreateModifier and each of its children
 * with CreateChildModifier. It then builds options and finally merges the conditional groups of
 * included modifiers into the available list. Each step filters modifiers and groups by
 * IsAvailable for the selected size, and the product's SelectedModifiersIds decide which child
 * counts as the default.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

using Modifier = WelneRo.Framework.Core.Services.Menu.Modifier;
using ModifierGroup = WelneRo.Framework.Core.Services.Menu.ModifiersGroup;
using ModifierGroupModel = WelneRo.BrilaRex.Application.Services.Menu.Models.ModifiersGroup;
using Res = WelneRo.BrilaRex.Common.Resources.Strings;


namespace WelneRo.BrilaRex.Application.Services.Menu.Mappers
{
    public class ModifierMapper : IModifierMapper
    {
        #region Fields

        /// <summary>
        /// These keys and values are looked up in the AdditionalInfo dictionaries of products and
        /// modifiers. The Is/Can helpers compare values ignoring case, while the switch in
        /// GetCustomizationActionKind compares modifierType values with exact case.
        /// </summary>
        protected const string ProductCustomizationModeKey = "customizationMode";
        protected const string QuickCustomizationKey = "quickSelector";
        protected const string ChildModifierTypeKey = "childModifiersType";

        protected const string SizeModifierTypeKey = "size";
        protected const string SwapModifierTypeKey = "swap";

        protected const string ModifierTypeKey = "modifierType";
        protected const string RemoveModifierTypeKey = "remove";
        protected const string AddModifierTypeKey = "add";

        #endregion

        #region IModifierMapper

        /// <summary>
        /// Builds the snapshot in a fixed order: groups, then mode, then options, and only after
        /// the info object exists are the conditional groups merged in.
        /// </summary>
        public virtual CurrentProductCustomizationInfo CreateProductCustomizationInfo(
            Product product, ProductSize selectedSize)
        {
            Guard.NotNull(product, "product"); // could be null only on code bug, not review server error
            Guard.NotNull(selectedSize, "selectedSize"); // could be null only on code bug, not review server error

            var modifiersGroups = CreateModifiersGroups(product, selectedSize);
            // CreateModifiersGroups sets IsIncluded only on the group it appends last, so this
            // picks that group and Except leaves every other group as available.
            var includedModifiers = modifiersGroups.FirstOrDefault(m => m.IsIncluded);
            var customizationMode = GetCustomizationMode(product, selectedSize);
            var options = CreateOptions(product, selectedSize);

            var info = new CurrentProductCustomizationInfo
            {
                IncludedModifiers = includedModifiers,
                AvailableModifiers = modifiersGroups.Except(new[] { includedModifiers }).ToList(),
                Options = options,
                CustomizationMode = customizationMode
            };

            // Must run after info is assembled, because it reads IncludedModifiers and replaces
            // AvailableModifiers with an enlarged list.
            SetupInitialConditionalModifiers(info);

            return info;
        }

        #endregion

        #region Methods

        protected virtual CustomizationMode GetCustomizationMode(Product product, ProductSize selectedSize)
        {
            // Quick is chosen only when the product's customizationMode entry equals quickSelector
            // ignoring case; a missing key or any other value gives Full.
            if (product.AdditionalInfo.TryGetValue(ProductCustomizationModeKey, out var productCustomizationMode) &&
                string.Equals(productCustomizationMode, QuickCustomizationKey, StringComparison.OrdinalIgnoreCase))
            {
                return CustomizationMode.Quick;
            }

            return CustomizationMode.Full;
        }

        #region Modifiers groups

        protected virtual List<ModifierGroupModel> CreateModifiersGroups(Product product, ProductSize selectedSize)
        {
            var result = new List<ModifierGroupModel>();

            // A group is kept only if it is available for the size and has at least one available
            // modifier, so groups that would show nothing are dropped; a null product or group
            // list gives an empty list.
            var sizeModifierGroups = product?.ModifierGroups?.Where(
                                          g => IsAvailable(g, selectedSize) &&
                                               g.Modifiers.Any(m => IsAvailable(m, selectedSize))).ToList()
                ?? new List<ModifierGroup>();
                
            // Each group is added to result before it is filled, and result is passed along, so
            // later groups can reuse a modifier instance already mapped by an earlier group
            // instead of creating a second one.
            foreach (var modifierGroup in sizeModifierGroups)
            {
                var group = CreateModifiersGroup(modifierGroup);
                result.Add(group);
                FillModifiersGroup(group, modifierGroup.Modifiers, selectedSize, product, result);
            }
            
            var included = new ModifierGroupModel
            {
                Name = Res.ProductCustomization_Included_Text,
                IsIncluded = true
            };

            // Included modifiers are mapped with isIncludedModifier true, which makes removable
            // ones carry Remove rather than Add and can switch their shown values to the selected
            // child.
            included.Modifiers = product.IncludedModifiers?
                .Where(m => IsAvailable(m, selectedSize))
                .Select(m => CreateModifier(m, selectedSize, true, product))
                .ToList() ?? new List<Models.Modifier>();

            result.Add(included);

            return result;
        }

        protected virtual ModifierGroupModel CreateModifiersGroup(ModifierGroup modifiersGroup)
        {
            return new ModifierGroupModel
            {
                Name = modifiersGroup.Name,
                Constraints = modifiersGroup.Constraints
            };
        }

        /// <summary>
        /// With createdGroups given, each source modifier is first matched by AreSame against
        /// modifiers already mapped and that instance is reused; otherwise a new one is created if
        /// available. Without createdGroups, as for nested conditional groups, available modifiers
        /// are simply mapped. Null or empty input leaves group.Modifiers as it was.
        /// </summary>
        protected virtual void FillModifiersGroup(
            ModifierGroupModel group,
            IEnumerable<Modifier> modifiers,
            ProductSize selectedSize,
            Product product,
            IEnumerable<ModifierGroupModel> createdGroups = null)
        {
            // allow create item group without modifiers

            if (modifiers == null || !modifiers.Any())
            {
                return;
            }

            if (createdGroups != null && createdGroups.Any())
            {
                // The flattened list is taken once per call, so modifiers created inside the loop
                // below are not added to it and are not matched against later modifiers of the
                // same group.
                var createdModifiers = createdGroups.SelectMany(g => g.Modifiers).ToList();
                var groupModifiers = new List<Models.Modifier>();

                foreach (var modifier in modifiers)
                {
                    // the dufalut modifier is added only once in grous different for size
                    var mappedModifier = createdModifiers.FirstOrDefault(
                        m => AreSame(modifier, m, selectedSize, product));

                    // modifiers of subgroups must be added to the root
                    if (mappedModifier == null && IsAvailable(modifier, selectedSize))
                    {
                        mappedModifier = CreateModifier(modifier, selectedSize, group.IsIncluded, product);
                    }

                    if (mappedModifier != null)
                    {
                        groupModifiers.Add(mappedModifier);
                    }
                }

                group.Modifiers = groupModifiers;
            }
            else
            {
                group.Modifiers = modifiers
                    .Where(g => IsAvailable(g, selectedSize))
                    .Select(m => CreateModifier(m, selectedSize, group.IsIncluded, product))
                    .ToList();
            }
        }

        /// <summary>
        /// Starts from the modifier's own values. When its actions include ChangeQuantity or Swap,
        /// or it is included and removable, the shown id, cost, calories, image and conditional
        /// groups switch to the default child, which is the first available child whose id is in
        /// the product's selected ids.
        /// </summary>
        protected virtual Models.Modifier CreateModifier(
            Modifier modifier, ProductSize selectedSize, bool isIncludedModifier, Product product)
        {
            // default customization modifier
            // in swap or max quantity changed mode it's option, otherwise - it's modifier itself
            var customizationAction = CustomizationActionKind.None;
            
            // swap and max quantity options
            Modifier defaultChild = null;

            // options names and values depends from default child
            var modifierId = modifier.Id;
            var modifierName = modifier.Name;
            var modifierDescription = string.Empty;
            var childModifiersDescription = modifierName;
            var modifierCost = modifier.Cost;
            var modifierCalories = modifier.Calories;
            var modifierImage = modifier?.Images?.ImageUrl;

            // Only children available for the size take part in default selection and become
            // mapped children.
            var modifierChildModifiers = modifier.Modifiers.Where(m => IsAvailable(m, selectedSize)).ToList();
            var modifierGroups = modifier.ModifierGroups;

            customizationAction = GetModifierActions(modifier, isIncludedModifier, selectedSize);
            var childCustomizationAction = customizationAction;

            // apply to modifiers from included group - for size and swap customization
            if (customizationAction.HasFlag(CustomizationActionKind.ChangeQuantity) ||
                customizationAction.HasFlag(CustomizationActionKind.Swap) ||
                (isIncludedModifier && customizationAction.HasFlag(CustomizationActionKind.Remove)))
            {
                // size and swap customizations: show default child's values
                defaultChild = GetDefaultModifierChild(modifierChildModifiers, product);
                // With no selected child, a fresh Guid gives the modifier a unique id, while cost,
                // calories, image and conditional groups become null.
                modifierId = defaultChild?.Id ?? Guid.NewGuid().ToString();
                modifierCost = defaultChild?.Cost;
                modifierCalories = defaultChild?.Calories;
                modifierImage = defaultChild?.Images?.ImageUrl;
                modifierGroups = defaultChild?.ModifierGroups;

                // size customization: main text - child modifiers, secondary - parent modifier name
                if (customizationAction.HasFlag(CustomizationActionKind.ChangeQuantity))
                {
                    // change quantity actions have included product modifier,
                    // that allow to add/remove product with changed quantity
                    // remove (from included) modifier has no defalut child
                    modifierDescription = defaultChild?.Name;
                    childModifiersDescription = modifierName;

                    if (!isIncludedModifier && defaultChild != null)
                    {
                        // if modifier is optional and selected -> remove selected options for defaalt child
                        // change customization flag to Remove (it turn on "display current options" mode)
                        // remove customization set on init again, so the action should be "Remove and ChangeQuantity"
                        modifierId = $"{RemoveModifierTypeKey}{modifierId}";
                        // For example, if the selected child is C2, the parent and the synthetic
                        // child below both get the id removeC2, and every child is then mapped
                        // with Remove and ChangeQuantity together.
                        childCustomizationAction = CustomizationActionKind.Remove | CustomizationActionKind.ChangeQuantity;

                        modifierDescription = string.Empty;
                        // The synthetic child copies the default child's calories, cost and images
                        // but gets no name of its own.
                        var fakeModifier = new Modifier(modifierId)
                        {
                            Calories = defaultChild.Calories,
                            Cost = defaultChild.Cost,
                            Images = defaultChild.Images
                        };

                        // for firing remove modifier validation rules
                        fakeModifier.AdditionalInfo.Add(ModifierTypeKey, RemoveModifierTypeKey);
                        // The synthetic child is added after the real children, so in the mapped
                        // list it always comes last.
                        modifierChildModifiers.Add(fakeModifier);
                        // Making the synthetic child the default means it is the only child mapped
                        // with IsChanged false, and the real selected child becomes a changeable
                        // choice.
                        defaultChild = fakeModifier;
                    }
                    else if (modifierChildModifiers.Count <= 1)
                    {
                        //have only 1 child - remove ChangeQuantity. Otherwise old behavior
                        customizationAction &= ~CustomizationActionKind.ChangeQuantity;
                    }
                }

                // swap customization: main text - parent modifier name, secondary - child modifier's name
                // remove customization for now has Name is avialable list and Description == modifier.Name
                if (customizationAction.HasFlag(CustomizationActionKind.Swap))
                {
                    // When Swap is set, the selected child's name becomes the main text and the
                    // original name becomes the description; this runs after the ChangeQuantity
                    // branch, so a modifier with both flags ends up with the swap texts.
                    modifierDescription = modifierName;
                    childModifiersDescription = modifierName;
                    modifierName = defaultChild?.Name ?? modifierName;
                }
            }

            // Conditional groups come from the default child when the values were switched,
            // otherwise from the modifier itself. They are filled without createdGroups, so
            // nothing from the top-level groups is reused.
            var childModifiersGroups = new List<ModifierGroupModel>();
            if (modifierGroups != null)
            {
                foreach (var modifiersGroup in modifierGroups)
                {
                    var groupModel = CreateModifiersGroup(modifiersGroup);
                    FillModifiersGroup(groupModel, modifiersGroup.Modifiers, selectedSize, product);
                    childModifiersGroups.Add(groupModel);
                }
            }

            // because Framework.Core models has no virtual properties (base dependency)
            // mapping is easier, if we will use if-checks separately instead of SelectMany...
            var childModifiers = modifierChildModifiers.Select(
                m => CreateChildModifier(
                    m,
                    childModifiersDescription,
                    childCustomizationAction,
                    m == defaultChild,
                    selectedSize,
                    product)).ToList();

            // The parent is never marked changed; among the children, only the default one is
            // unchanged.
            var result = new Models.Modifier(modifierId)
            {
                Name = modifierName,
                Description = modifierDescription,
                Cost = modifierCost,
                Calories = modifierCalories,
                Image = modifierImage,
                IsChanged = false,
                Constraints = modifier.Constraints,
                CustomizationActionKind = customizationAction,
                Modifiers = childModifiers,
                ConditionalModifierGroups = childModifiersGroups
            };

            return result;
        }

        /// <summary>
        /// Returns the first of the given modifiers, in their order, whose id appears in
        /// SelectedModifiersIds ignoring case. A null id list or no match gives null.
        /// </summary>
        protected virtual Modifier GetDefaultModifierChild(IEnumerable<Modifier> modifiers, Product product)
        {
            IList<string> ids = product.SelectedModifiersIds;
            return modifiers.FirstOrDefault(m => ids?.Contains(m.Id, StringComparer.OrdinalIgnoreCase) ?? false);
        }

        /// <summary>
        /// With ChangeQuantity, the texts are swapped: for parent text Burger and child Large, Name
        /// is Burger and Description is Large; without it, Name is Large and Description is the
        /// parent text. Remove-tagged children and a plain Remove action then override these
        /// values.
        /// </summary>
        protected virtual Models.Modifier CreateChildModifier(
            Modifier modifier,
            string parentDescription,
            CustomizationActionKind customizationAction,
            bool isDefault,
            ProductSize selectedSize,
            Product product)
        {
            var childModifierGroups = new List<ModifierGroupModel>();
            // Nested groups of a child are mapped independently, without reuse of modifiers from
            // other groups.
            foreach (var modifierGroup in modifier.ModifierGroups)
            {
                var groupModel = CreateModifiersGroup(modifierGroup);
                FillModifiersGroup(groupModel, modifierGroup.Modifiers, selectedSize, product);
                childModifierGroups.Add(groupModel);
            }

            // for swap customization options parent modifier name is changed
            var result = new Models.Modifier(modifier.Id)
            {
                Name = customizationAction.HasFlag(CustomizationActionKind.ChangeQuantity)
                    ? parentDescription
                    : modifier.Name,

                Description = customizationAction.HasFlag(CustomizationActionKind.ChangeQuantity)
                    ? modifier.Name
                    : parentDescription,

                Cost = modifier.Cost,
                Calories = modifier.Calories,
                Image = modifier.Images?.ImageUrl,
                IsChanged = !isDefault,
                Constraints = modifier.Constraints,
                CustomizationActionKind = customizationAction,
                ConditionalModifierGroups = childModifierGroups
            };
            
            // keep invert modifier logic because of available list can be empty (if contains only 1 child)
            // for any remove without child option remove remove customization and set add
            if (IsRemoveModifier(modifier))
            {
                // Turns a remove-tagged child into an add choice: Remove and ChangeQuantity become
                // Add and ChangeQuantity, and the description is cleared.
                result.CustomizationActionKind |= CustomizationActionKind.Add;
                result.CustomizationActionKind &= ~CustomizationActionKind.Remove;
                result.Description = string.Empty;
            }

            // An exact comparison, not HasFlag, so only a plain Remove action gets here; combined
            // flags such as Remove and ChangeQuantity keep the names set above. It tests the
            // passed action, not the value altered just above.
            if (customizationAction == CustomizationActionKind.Remove)
            {
                result.Name = parentDescription;
                result.Description = string.Empty;
            }

            return result;
        }

        #endregion

        #region Options

        /// <summary>
        /// A regular option needs an available modifier with exactly two available children,
        /// exactly one child overall tagged as remove, and an id other than MG_PICKLE-CHOICE. The
        /// first available MG_PICKLE-CHOICE modifier with two available children is handled
        /// separately, with no remove-tag rule, and appended last.
        /// </summary>
        protected virtual List<Models.Modifier> CreateOptions(Product product, ProductSize selectedSize)
        {
            var result = new List<Models.Modifier>();
            var optionModifiers = product?.Options?.Where(
                                       m => IsAvailable(m, selectedSize) &&
                                            m.Modifiers.Count(g => IsAvailable(g, selectedSize)) == 2 &&
                                            m.Modifiers.Count(o => IsRemoveModifier(o)) == 1 &&
                                            m.Id != "MG_PICKLE-CHOICE").ToList()
                ?? new List<Modifier>();
                
            // The projection is lazy, so CreateOption runs for each modifier only when AddRange
            // enumerates the sequence.
            var options = optionModifiers.Select(m => CreateOption(m, selectedSize, product));

            var pickleOptionModifier = product?.Options?.FirstOrDefault(
                m => IsAvailable(m, selectedSize) &&
                     m.Modifiers.Count(g => IsAvailable(g, selectedSize)) == 2 &&
                     m.Id == "MG_PICKLE-CHOICE");

            if (pickleOptionModifier != null)
            {
                options = options.Append(CreatePickleOption(pickleOptionModifier, selectedSize, product));
            }

            result.AddRange(options);
            return result;
        }
        
        /// <summary>
        /// At the top level, for the MG_PICKLE-CHOICE modifier, the selected available child
        /// decides the kind and fills both DefaultChildId and SelectedChildModifierId. Children are
        /// mapped recursively without size or product, so their kind comes from their own id, their
        /// selected ids stay null and their children are not filtered by availability.
        /// </summary>
        protected virtual Models.Modifier CreatePickleOption(
            Modifier modifier,
            ProductSize selectedSize = null,
            Product product = null)
        {
            string selectedPickleOptionId = null;
            CustomizationActionKind customizationActionKind;
            
            if (modifier.Id == "MG_PICKLE-CHOICE")
            {
                var modifierChildModifiers = modifier.Modifiers.Where(m => IsAvailable(m, selectedSize)).ToList();
                selectedPickleOptionId = GetDefaultModifierChild(modifierChildModifiers, product)?.Id;
                customizationActionKind = GetPickleCustomizationActionKind(selectedPickleOptionId);
            }
            else
            {
                customizationActionKind = GetPickleCustomizationActionKind(modifier.Id);
            }
            
            var result = new Models.Modifier(modifier?.Id)
            {
                Name = modifier.Name,
                Description = modifier?.Name,
                Cost = modifier?.Cost,
                Calories = modifier?.Calories,
                Image = modifier?.Images?.ImageUrl,
                IsChanged = true,
                Constraints = modifier.Constraints,
                CustomizationActionKind = customizationActionKind,
                DefaultChildId = selectedPickleOptionId,
                SelectedChildModifierId = selectedPickleOptionId
            };
            
            // Only a modifier that has children gets a mapped Modifiers list; leaf options keep
            // whatever the model's default is.
            if (modifier.Modifiers.Count != 0)
            {
                result.Modifiers = modifier.Modifiers.Select(m => CreatePickleOption(m)).ToList();
            }
            
            return result;
        }

        /// <summary>
        /// Only OPT_PICKLE-YES yields Remove; OPT_PICKLE-NO, any other id and null all give Add.
        /// </summary>
        private CustomizationActionKind GetPickleCustomizationActionKind(string pickleOptionId)
        {
            switch (pickleOptionId)
            {
                case "OPT_PICKLE-NO":
                    return CustomizationActionKind.Add;
                case "OPT_PICKLE-YES":
                    return CustomizationActionKind.Remove;
                default:
                    return CustomizationActionKind.Add;
            }
        }
        
        /// <summary>
        /// Presents the non-default child as the option: with available children A (selected) and
        /// B, the option takes B's id, name as description, cost, calories and image, while Name
        /// stays the parent's. With no selected child, the first available child is used.
        /// </summary>
        protected virtual Models.Modifier CreateOption(Modifier modifier, ProductSize selectedSize, Product product)
        {
            var options = modifier.Modifiers.Where(m => IsAvailable(m, selectedSize)).ToList();
            var defaultChild = GetDefaultModifierChild(options, product);
            var option = options.FirstOrDefault(m => m != defaultChild);

            var result = new Models.Modifier(option?.Id)
            {
                Name = modifier.Name,
                Description = option?.Name,
                Cost = option?.Cost,
                Calories = option?.Calories,
                Image = option?.Images?.ImageUrl,
                IsChanged = false,
                Constraints = modifier.Constraints,
                CustomizationActionKind = GetCustomizationActionKind(option.AdditionalInfo)
            };

            return result;
        }

        /// <summary>
        /// A present modifierType entry of exactly remove gives Remove and any other value gives
        /// Add; the fallback is used only when the entry is missing, and without one the result is
        /// Add.
        /// </summary>
        private CustomizationActionKind GetCustomizationActionKind(
            IDictionary<string, string> additionalInfo,
            CustomizationActionKind? fallbackCustomizationKind = null)
        {
            if (additionalInfo != null && additionalInfo.TryGetValue(ModifierTypeKey, out var type))
            {
                return type switch
                {
                    RemoveModifierTypeKey => CustomizationActionKind.Remove,
                    AddModifierTypeKey => CustomizationActionKind.Add,
                    _ => CustomizationActionKind.Add
                };
            }

            if (fallbackCustomizationKind != null)
            {
                return (CustomizationActionKind)fallbackCustomizationKind;
            }

            return CustomizationActionKind.Add;
        }

        #endregion

        /// <summary>
        /// Union adds each included modifier's conditional groups to the available list, skipping
        /// any group already present by default equality. A modifier with no conditional groups
        /// adds nothing.
        /// </summary>
        protected virtual void SetupInitialConditionalModifiers(CurrentProductCustomizationInfo customizationInfo)
        {
            // no modifiers to remove
            if (customizationInfo.IncludedModifiers?.Modifiers?.Any() == false)
            {
                return;
            }
            
            // if available modifier with conditionals (size/swap) is selected, add conditional group on init
            foreach (var modifier in customizationInfo.IncludedModifiers.Modifiers)
            {
                if (modifier.ConditionalModifierGroups.Any())
                {
                    customizationInfo.AvailableModifiers =
                        customizationInfo.AvailableModifiers.Union(modifier.ConditionalModifierGroups).ToList();
                }
            }
        }

        /// <summary>
        /// True only when childModifiersType equals size ignoring case; a null AdditionalInfo or a
        /// missing key gives false.
        /// </summary>
        protected virtual bool IsSizeModifier(Modifier modifier)
        {
            return modifier.AdditionalInfo?.TryGetValue(ChildModifierTypeKey, out var res) == true &&
                   string.Equals(res, SizeModifierTypeKey, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Matches modifierType remove ignoring case, unlike the exact match in
        /// GetCustomizationActionKind.
        /// </summary>
        protected virtual bool IsRemoveModifier(Modifier modifier)
        {
            return modifier.AdditionalInfo?.TryGetValue(ModifierTypeKey, out var res) == true &&
                   string.Equals(res, RemoveModifierTypeKey, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual bool CanSwapModifier(Modifier modifier)
        {
            return modifier.AdditionalInfo?.TryGetValue(ChildModifierTypeKey, out var res) == true &&
                   string.Equals(res, SwapModifierTypeKey, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A size modifier can change quantity unless it has exactly two available children, one
        /// tagged remove. For children Small and Large the result is true; for Regular and a remove
        /// child it is false, since that pair is only a toggle.
        /// </summary>
        protected virtual bool CanChangeModifierSize(Modifier modifier, ProductSize selectedSize)
        {
            var isSizeModifier = IsSizeModifier(modifier);
            var modifierChildModifiers = modifier.Modifiers.Where(m => IsAvailable(m, selectedSize)).ToList();

            return !(isSizeModifier &&
                     modifierChildModifiers.Any(IsRemoveModifier) &&
                     modifierChildModifiers.Count == 2) &&
                   isSizeModifier;
        }

        /// <summary>
        /// Only children available for the size are checked for a remove tag.
        /// </summary>
        protected virtual bool HasRemoveModifier(Modifier modifier, ProductSize selectedSize)
        {
            return modifier.Modifiers.Where(m => IsAvailable(m, selectedSize)).ToList().Any(IsRemoveModifier);
        }

        /// <summary>
        /// A modifier that is not included can always be toggled; an included one only when it is a
        /// size modifier with an available remove child.
        /// </summary>
        protected virtual bool CanRemoveModifier(Modifier modifier, bool isIncludedModifier, ProductSize selectedSize)
        {
            return !isIncludedModifier || (IsSizeModifier(modifier) && HasRemoveModifier(modifier, selectedSize));
        }

        /// <summary>
        /// Combines the flags independently. For example, an included size modifier with available
        /// children Regular, Large and a remove child gets ChangeQuantity and Remove, while a
        /// non-included swap modifier gets Swap and Add.
        /// </summary>
        protected virtual CustomizationActionKind GetModifierActions(
            Modifier modifier, bool isIncluded, ProductSize selectedSize)
        {
            var result = CustomizationActionKind.None;

            if (CanSwapModifier(modifier))
            {
                result |= CustomizationActionKind.Swap;
            }

            if (CanChangeModifierSize(modifier, selectedSize))
            {
                result |= CustomizationActionKind.ChangeQuantity;
            }

            if (CanRemoveModifier(modifier, isIncluded, selectedSize))
            {
                // The same check yields Remove for included modifiers and Add for the others.
                result |= isIncluded ? CustomizationActionKind.Remove : CustomizationActionKind.Add;
            }

            return result;
        }

        /// <summary>
        /// Requires the availability flag and the selected size id in ProductSizeIds, compared
        /// ignoring case; a null modifier is never available.
        /// </summary>
        protected virtual bool IsAvailable(Modifier modifier, ProductSize selectedSize)
        {
            return modifier != null && 
                   modifier.Availability.IsAvailable &&
                   modifier.ProductSizeIds.Contains(selectedSize.Id, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same rule as for modifiers, applied to a group.
        /// </summary>
        protected virtual bool IsAvailable(ModifierGroup modifierGroup, ProductSize selectedSize)
        {
            return modifierGroup != null &&
                   modifierGroup.Availability.IsAvailable &&
                   modifierGroup.ProductSizeIds.Contains(selectedSize.Id, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Two modifiers match by id ignoring case, or else when the source's default available
        /// child id appears among the mapped modifier's children.
        /// </summary>
        protected virtual bool AreSame(
            Modifier modifier,
            Models.Modifier mappedModifier,
            ProductSize selectedSize,
            Product product)
        {
            if (modifier == null || mappedModifier == null)
            {
                return false;
            }

            if (string.Equals(modifier.Id, mappedModifier.Id, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // This second test covers modifiers whose id CreateModifier replaced with the selected
            // child's id: for source M with selected child C1, a mapped modifier with a child C1
            // counts as the same. Without a selected child, the result is false.
            if (selectedSize != null && product != null && modifier.Modifiers != null && mappedModifier.Modifiers != null)
            {
                if (modifier.Modifiers.Any() && mappedModifier.Modifiers.Any())
                {
                    var originalModifierChildModifiers = modifier.Modifiers.Where(m => IsAvailable(m, selectedSize));
                    var defaultModifier = GetDefaultModifierChild(originalModifierChildModifiers, product);
                    if (defaultModifier != null)
                    {
                        return mappedModifier.Modifiers.Any(
                            m => string.Equals(m.Id, defaultModifier?.Id, StringComparison.OrdinalIgnoreCase));
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
