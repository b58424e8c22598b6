// Stand-in for the brands' backend: the JSON answers, shaped like the models the apps' generated
// clients read. One shape serves the three brands where their models differ only in names (both
// names are written; Newtonsoft skips the ones a model lacks).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace WelneRo.Stubs.PlatformServer
{
    public static class Shapes
    {
        public static JsonArray Array(IEnumerable<JsonNode> items) => new JsonArray(items.ToArray());

        private static JsonObject Images(string name) => new JsonObject
        {
            ["imageUrl"] = "https://images.invalid/" + Uri.EscapeDataString(name) + ".png",
            ["thumbnailUrl"] = "https://images.invalid/" + Uri.EscapeDataString(name) + "-thumb.png",
            ["heroUrl"] = "https://images.invalid/" + Uri.EscapeDataString(name) + "-hero.png",
            ["defaultUrl"] = "https://images.invalid/" + Uri.EscapeDataString(name) + ".png",
        };

        private static JsonObject Available() => new JsonObject { ["available"] = true, ["isAvailable"] = true, ["description"] = "" };

        public static JsonObject CustomDate(DateTime? date) => date == null ? null
            : new JsonObject { ["day"] = date.Value.Day, ["month"] = date.Value.Month, ["year"] = date.Value.Year };

        public static JsonObject Profile(Store store, User user) => new JsonObject
        {
            ["id"] = user.Id, ["email"] = user.Email, ["firstName"] = user.FirstName, ["lastName"] = user.LastName, ["phone"] = user.Phone,
            ["birthDate"] = CustomDate(user.BirthDate), ["dateOfBirth"] = CustomDate(user.BirthDate),
            ["acceptTermsAndConditions"] = true, ["canMigrate"] = user.CanMigrate, ["emailVerified"] = true, ["canResetPassword"] = !user.IsGuest,
            ["userAsQrCode"] = "user:" + user.Id, ["appleUserId"] = "",
            ["dietaryRestrictions"] = Array(user.Dietary.Select(d => (JsonNode)d)),
            ["messagePreferences"] = Preferences(user), ["notificationPreferences"] = Preferences(user),
            ["referral"] = new JsonObject { ["code"] = "REF" + user.Id, ["url"] = "https://invite.invalid/REF" + user.Id },
            ["loyaltyBalance"] = LoyaltyBalance(store, user),
        };

        private static JsonObject Preferences(User user) => new JsonObject
        {
            ["emailNotificationEnabled"] = user.EmailNotifications, ["pushNotificationEnabled"] = user.PushNotifications,
            ["textMessageNotificationEnabled"] = user.TextNotifications,
        };

        public static JsonObject Auth(Store store, User user, string token) => new JsonObject
        {
            ["token"] = token, ["tokenExpirationDate"] = DateTime.UtcNow.AddDays(30), ["refreshToken"] = token,
            ["isGuest"] = user.IsGuest, ["user"] = Profile(store, user),
            // The ordering API's sign-on takes the platform token as the provider token (see OrderingUser).
            ["information"] = new JsonObject { ["ExternalProviderName"] = "platform", ["ExternalAccessToken"] = token },
        };

        // Locations

        private static JsonArray Hours(JsonObject location) => Array(location["hours"].AsArray().Select(h => h.DeepClone()));

        private static List<string> Modes(JsonObject location) => location["orderTypes"].AsArray().Select(t => (string)t).ToList();

        public static JsonObject LocationInfo(JsonObject location) => new JsonObject
        {
            ["restaurantId"] = (long)location["id"], ["locationId"] = (long)location["id"], ["externalId"] = (string)location["externalId"],
            ["name"] = (string)location["name"],
            ["latitude"] = ((double)location["latitude"]).ToString(CultureInfo.InvariantCulture),
            ["longitude"] = ((double)location["longitude"]).ToString(CultureInfo.InvariantCulture),
            ["address"] = (string)location["address"], ["zipCode"] = (string)location["zipCode"], ["city"] = (string)location["city"],
            ["state"] = (string)location["state"], ["country"] = (string)location["country"], ["phoneNumber"] = (string)location["phone"],
            ["workHours"] = Hours(location), ["dispatchWorkHours"] = Modes(location).Contains("Delivery") ? Hours(location) : new JsonArray(),
            ["specialWorkHours"] = new JsonArray(), ["utcOffset"] = (int)location["utcOffset"],
            ["supportedDeliveryModes"] = Array(Modes(location).Select(m => (JsonNode)(m == "Delivery" ? "Dispatch" : m))),
        };

        public static JsonObject Location(JsonObject location, double? distance, bool full)
        {
            var open = Store.IsOpen(location, Store.LocalNow(location));
            var result = new JsonObject
            {
                ["locationInfo"] = LocationInfo(location), ["status"] = open ? "Open" : "Closed",
                ["distance"] = distance == null ? null : Math.Round(distance.Value, 2), ["supportOnlineOrdering"] = location["hours"].AsArray().Count > 0,
            };
            if (full)
            {
                result["description"] = location["name"] + ", " + location["address"];
                result["tags"] = new JsonArray();
                result["customFields"] = new JsonArray();
                result["locationAmenities"] = new JsonObject
                {
                    ["advanceOnly"] = false, ["advanceOrderDays"] = Store.AdvanceOrderDays, ["supportsCoupons"] = true, ["supportsLoyalty"] = true,
                    ["supportedCardTypes"] = new JsonArray("Visa", "Mastercard", "Amex"), ["supportsSpecialInstructions"] = (bool)location["supportsSpecialInstructions"],
                    ["specialInstructionsMaxLength"] = 120, ["supportsGuestOrdering"] = true, ["supportsQuestOrdering"] = true,
                    ["requiresPhoneNumber"] = false, ["supportsOnlineOrdering"] = true, ["supportsSplitPayments"] = false, ["isAvailable"] = open,
                    ["supportsGroupOrders"] = false, ["supportsBasketTransfers"] = true, ["supportsDriveThru"] = false,
                    ["acceptsOrdersUntilClosing"] = true, ["acceptsOrdersBeforeOpening"] = false,
                };
            }
            return result;
        }

        public static JsonObject FavoriteLocation(JsonObject location, User user) => new JsonObject
        {
            ["restaurantId"] = (long)location["id"], ["restaurantName"] = (string)location["name"],
            ["isDefault"] = user.DefaultLocationId == (long)location["id"], ["locationData"] = Location(location, null, true),
        };

        // Menu

        private static JsonObject Extensions(JsonNode extensions) => extensions?.DeepClone().AsObject() ?? new JsonObject();

        private static bool Included(JsonNode group) => (bool?)group["included"] == true;

        /// <summary>A modifier with its child options, each size-bound and available; the brands read nested groups under two names.</summary>
        private static JsonObject Modifier(JsonObject m, JsonArray sizeIds) => new JsonObject
        {
            ["id"] = m["id"].ToString(), ["name"] = (string)m["name"], ["cost"] = (double)m["cost"], ["calories"] = (double)m["calories"],
            ["default"] = (bool?)m["default"] == true, ["image"] = "", ["dietaryTags"] = new JsonArray(),
            ["images"] = Images((string)m["name"]), ["productSizeIds"] = sizeIds.DeepClone(), ["availability"] = Available(),
            ["extensions"] = Extensions(m["extensions"]), ["constraints"] = new JsonObject { ["minChoices"] = 0, ["maxChoices"] = 1 },
            ["modifiers"] = Array((m["modifiers"]?.AsArray() ?? new JsonArray()).Select(c => (JsonNode)Modifier(c.AsObject(), sizeIds))),
            ["modifiersGroups"] = new JsonArray(), ["modifierGroups"] = new JsonArray(),
        };

        /// <summary>
        /// Product details: sizes, option groups (ZalnoRel's additions, the others' modifier groups), and what the
        /// product comes with (an included group: ZalnoRel's ingredients with their replacements, BrilaRex's default
        /// modifiers); options marked default are the selected ones.
        /// </summary>
        public static JsonObject Product(JsonObject product, JsonObject extensions = null)
        {
            var id = (long)product["id"];
            var sizes = product["sizes"].AsArray().Select(s => (JsonNode)new JsonObject
            {
                ["id"] = s["id"].ToString(), ["name"] = (string)s["name"], ["volume"] = (string)s["name"], ["calories"] = (double)s["calories"],
                ["cost"] = (double)s["cost"], ["default"] = (bool?)s["default"] == true, ["isDefault"] = (bool?)s["default"] == true,
                ["availability"] = Available(), ["images"] = Images((string)product["name"]),
                ["nutritionalFacts"] = new JsonArray(), ["additionalNutritionalFacts"] = new JsonArray(),
            });
            var sizeIds = Array(product["sizes"].AsArray().Select(s => (JsonNode)s["id"].ToString()));
            var groups = product["modifierGroups"].AsArray().Where(g => !Included(g)).ToList();
            var included = product["modifierGroups"].AsArray().Where(Included).SelectMany(g => g["modifiers"].AsArray()).Select(m => Modifier(m.AsObject(), sizeIds)).ToList();
            return new JsonObject
            {
                ["id"] = id, ["name"] = (string)product["name"], ["description"] = (string)product["description"],
                ["calories"] = (double)product["calories"], ["cost"] = (double)product["cost"], ["images"] = Images((string)product["name"]),
                ["dietaryTags"] = new JsonArray(), ["dietaryHighlights"] = new JsonArray(), ["ingredientsList"] = Array(included.Select(m => (JsonNode)(string)m["name"])),
                ["ingredients"] = Array(included.Select(m =>
                {
                    var ingredient = m.DeepClone().AsObject();
                    ingredient["replacements"] = m["modifiers"].DeepClone();
                    return (JsonNode)ingredient;
                })),
                ["defaultModifiers"] = Array(included.Select(m => (JsonNode)m)),
                ["nutritionalFacts"] = new JsonArray(), ["additionalNutritionalFacts"] = new JsonArray(),
                ["availability"] = Available(), ["supportsSpecialInstructions"] = true, ["labels"] = new JsonArray(),
                ["selectedModifiersIds"] = Array(Store.Modifiers(product).Where(m => (bool?)m["default"] == true).Select(m => (JsonNode)m["id"].ToString())),
                ["extensions"] = extensions ?? Extensions(product["extensions"]), ["tip"] = "",
                ["sizes"] = Array(sizes),
                ["additions"] = Array(groups.Select(g => (JsonNode)new JsonObject
                {
                    ["id"] = (long)g["id"], ["name"] = (string)g["name"], ["availability"] = Available(), ["categories"] = new JsonArray(),
                    ["choiceSettings"] = new JsonObject { ["supportsChoiceQuantities"] = false, ["minSelects"] = (long)g["min"], ["maxSelects"] = (long)g["max"] },
                    ["items"] = Array(g["modifiers"].AsArray().Select(m => (JsonNode)Modifier(m.AsObject(), sizeIds))),
                })),
                ["modifiersGroups"] = Array(groups.Select(g => (JsonNode)new JsonObject
                {
                    ["name"] = (string)g["name"], ["productSizeIds"] = sizeIds.DeepClone(), ["availability"] = Available(), ["extensions"] = Extensions(g["extensions"]),
                    ["constraints"] = new JsonObject { ["minSelects"] = (int)g["min"], ["maxSelects"] = (int)g["max"] },
                    // The kind of limit the group's numbers make, by the names the framework's SelectionConstraints reads.
                    ["selectionConstraints"] = (int)g["min"] == (int)g["max"] ? "strictQuantity" : (int)g["min"] > 0 ? "lowerAndUpperLimit" : "upperLimitOnly",
                    ["modifiers"] = Array(g["modifiers"].AsArray().Select(m => (JsonNode)Modifier(m.AsObject(), sizeIds))),
                    ["modifierGroups"] = new JsonArray(),
                })),
            };
        }

        /// <summary>
        /// A combo's extensions as the apps read them: its own (display mode, renaming) with its bundle type id, name and main product.
        /// The bundle type is the combo's, or the one its seed names: a meal size's combo of its items with their extras.
        /// </summary>
        public static JsonObject ComboExtensions(JsonObject combo)
        {
            var extensions = Extensions(combo["extensions"]);
            extensions["bundletypeid"] = BundleType(combo);
            extensions["bundlename"] = (string)combo["name"];
            extensions["bundlemainproductid"] = Store.ComboItems(combo)[0][0].ToString(CultureInfo.InvariantCulture);
            return extensions;
        }

        /// <summary>The bundle type a combo's menu row names: the one its seed names, else the combo's own id.</summary>
        private static string BundleType(JsonObject combo) => (string)combo["extensions"]?["bundletypeid"] ?? (string)combo["id"];

        /// <summary>A combo's product details: its main product's, with the combo's extensions added to the product's.</summary>
        public static JsonObject ComboProduct(Store store, string brand, JsonObject combo)
        {
            var product = store.Product(brand, Store.ComboItems(combo)[0][0]);
            var extensions = Extensions(product["extensions"]);
            foreach (var pair in ComboExtensions(combo))
            {
                extensions[pair.Key] = pair.Value?.DeepClone();
            }
            return Product(product, extensions);
        }

        public static JsonObject Category(JsonObject category) => new JsonObject
        {
            ["id"] = category["id"].ToString(), ["name"] = (string)category["name"], ["description"] = (string)category["description"],
            ["categories"] = new JsonArray(), ["items"] = Array(category["products"].AsArray().Where(p => p["combo"] == null).Select(p => (JsonNode)Product(p.AsObject()))),
        };

        private static JsonNode ProductMenuItem(string id, string name, string description, double calories, double cost, JsonObject extensions) => new JsonObject
        {
            ["id"] = id, ["type"] = "Product", ["name"] = name, ["description"] = description,
            ["extensions"] = extensions.DeepClone(), ["items"] = new JsonArray(),
            ["product"] = new JsonObject
            {
                ["name"] = name, ["description"] = description, ["calories"] = calories, ["cost"] = cost, ["images"] = Images(name), ["extensions"] = extensions,
            },
        };

        /// <summary>
        /// A combo's menu item. Mitenex's rows name its bundle type without a display mode: its submenu opens a row with both
        /// as a combo already in the cart (retrieve), one with the type id alone as product details whose combo header creates the bundle.
        /// </summary>
        private static JsonNode ComboMenuItem(Store store, string brand, JsonObject b)
        {
            var extensions = ComboExtensions(b);
            if (brand == "mitenex") extensions.Remove("bundledisplaymode");
            var defaults = Store.ComboItems(b).Select(ids => store.Product(brand, ids[0])).ToList();
            return ProductMenuItem((string)b["id"], (string)b["name"], (string)b["name"], defaults.Sum(p => (double)p["calories"]),
                defaults.Sum(p => (double)p["cost"]) - (double)b["discount"], extensions);
        }

        /// <summary>
        /// A menu as a tree of menu items: categories holding their products and combos (products whose extensions name their
        /// bundle type and display mode, the keys the apps read), then the combos no category places nor another combo names.
        /// </summary>
        public static JsonObject MenuTree(Store store, string brand)
        {
            var placed = store.Categories(brand).SelectMany(c => c["products"].AsArray()).Select(p => (string)p["combo"])
                .Concat(store.Combos(brand).Select(b => (string)b["extensions"]?["bundletypeid"])).Where(id => id != null).ToList();
            var items = store.Categories(brand).Select(c => (JsonNode)new JsonObject
            {
                ["id"] = c["id"].ToString(), ["type"] = "Category", ["name"] = (string)c["name"], ["description"] = (string)c["description"],
                ["category"] = new JsonObject { ["name"] = (string)c["name"], ["images"] = Images((string)c["name"]), ["extensions"] = Extensions(c["extensions"]) },
                ["extensions"] = Extensions(c["extensions"]),
                ["items"] = Array(c["products"].AsArray().Select(p => p["combo"] != null
                    ? ComboMenuItem(store, brand, store.Combo(brand, (string)p["combo"]))
                    : ProductMenuItem(p["id"].ToString(), (string)p["name"], (string)p["description"], (double)p["calories"], (double)p["cost"], Extensions(p["extensions"])))),
            }).Concat(store.Combos(brand).Where(b => !placed.Contains((string)b["id"])).Select(b => ComboMenuItem(store, brand, b)));
            var array = Array(items);
            return new JsonObject { ["items"] = array, ["menuItems"] = array.DeepClone(), ["tag"] = brand + "-menu" };
        }

        /// <summary>
        /// A combo as a bundle: per item, the products it may hold (an item marked category offers them as one category
        /// entry; one marked extra is an add-on the apps show in their combo group), the chosen line or the first product
        /// selected. It costs its selected lines as the basket prices them, but an extra item's, which the apps charge
        /// when it is selected; its total cost is that less the combo's discount. Its combo info names its bundle type only
        /// where that bundle adds extra items (the apps draw a combo group for the one it names).
        /// </summary>
        public static JsonObject Bundle(Store store, string brand, JsonObject combo, IReadOnlyList<Line> chosen)
        {
            var cart = new Cart { Brand = brand };
            var cost = 0.0;
            var items = combo["items"].AsArray().Select((item, index) =>
            {
                var products = item["productIds"].AsArray().Select(id => store.Product(brand, (long)id)).ToList();
                var options = products.Select(p => BundleMenuItem(p, brand)).ToList();
                var line = index < chosen.Count && products.Any(p => (long)p["id"] == chosen[index].ProductId) ? chosen[index] : new Line { ProductId = (long)products[0]["id"], Quantity = 1 };
                var price = store.LinePrice(cart, line, out var baseCost);
                cost += (bool?)item["extra"] == true ? 0 : price;
                return (JsonNode)new JsonObject
                {
                    ["name"] = (string)item["name"],
                    ["extensions"] = (bool?)item["extra"] == true ? new JsonObject { ["isbundle"] = "true" } : new JsonObject(),
                    ["availableItems"] = (bool?)item["category"] == true
                        ? new JsonArray(new JsonObject
                        {
                            ["id"] = combo["id"] + "-" + index, ["type"] = "category", ["name"] = (string)item["name"], ["images"] = Images((string)item["name"]),
                            ["extensions"] = new JsonObject(), ["selectedModifiers"] = new JsonArray(), ["items"] = Array(options),
                        })
                        : Array(options),
                    ["selectedItem"] = BundleMenuItem(store.Product(brand, line.ProductId), brand, line, baseCost),
                };
            }).ToList();
            cost = Math.Round(cost, 2);
            var extensions = ComboExtensions(combo);
            if (!store.Combo(brand, BundleType(combo))["items"].AsArray().Any(item => (bool?)item["extra"] == true)) extensions.Remove("bundletypeid");
            return new JsonObject
            {
                ["bundleTypeId"] = (string)combo["id"], ["name"] = (string)combo["name"], ["cost"] = cost, ["supportsSpecialInstructions"] = true,
                ["totalCost"] = Math.Round(cost - (double)combo["discount"], 2), ["extensions"] = extensions, ["items"] = Array(items),
            };
        }

        /// <summary>
        /// A bundle's product entry, a chosen line's with its size, cost and options; BrilaRex's model holds its product details
        /// as an interface no JSON reader fills, so it gets none.
        /// </summary>
        private static JsonNode BundleMenuItem(JsonObject p, string brand, Line line = null, double? cost = null) => new JsonObject
        {
            ["id"] = p["id"].ToString(), ["type"] = "product", ["name"] = (string)p["name"], ["calories"] = (double)p["calories"],
            ["cost"] = cost ?? (double)p["cost"], ["images"] = Images((string)p["name"]), ["extensions"] = Extensions(p["extensions"]),
            ["selectedSizeId"] = line?.SizeId?.ToString(CultureInfo.InvariantCulture) ?? p["sizes"].AsArray().FirstOrDefault(s => (bool?)s["default"] == true)?["id"]?.ToString(),
            ["selectedModifiers"] = Array((line?.Modifiers ?? new List<(long Id, int Quantity)>()).Select(m => Store.Modifiers(p).First(x => (long)x["id"] == m.Id)).Select(m => (JsonNode)new JsonObject
            {
                ["id"] = m["id"].ToString(), ["name"] = (string)m["name"], ["cost"] = (double)m["cost"], ["calories"] = (double)m["calories"],
            })),
            ["items"] = new JsonArray(), ["product"] = brand == "brilarex" ? null : Product(p),
        };

        public static JsonObject UpSellItem(JsonObject p) => new JsonObject
        {
            ["productId"] = p["id"].ToString(), ["name"] = (string)p["name"], ["cost"] = (double)p["cost"], ["calories"] = (double)p["calories"],
            ["isCustomizable"] = p["modifierGroups"].AsArray().Count > 0 || p["sizes"].AsArray().Count > 0, ["images"] = Images((string)p["name"]),
        };

        // Carts and orders

        /// <summary>The handoff kind ZalnoRel's platform reports for a delivery mode: Dispatch for delivery, PickUp for every way of picking up.</summary>
        private static string HandoffKind(string mode) => mode == "Delivery" || mode == "Dispatch" ? "Dispatch" : "PickUp";

        public static JsonObject Cart(Store store, Cart cart)
        {
            var totals = store.Price(cart);
            var location = store.Location(cart.LocationId);
            var open = Store.IsOpen(location, Store.LocalNow(location));
            var pickup = store.PickupTimes(location).FirstOrDefault();
            var messages = new JsonArray();
            if (cart.Lines.Count == 0)
            {
                messages.Add(new JsonObject { ["code"] = "400.4", ["message"] = "The basket is empty." });
            }
            if (!open)
            {
                messages.Add(new JsonObject { ["code"] = "400.12", ["message"] = location["name"] + " is closed now." });
            }
            var mode = new JsonObject
            {
                ["handoffMode"] = HandoffKind(cart.Mode), ["deliveryMode"] = cart.Mode,
                ["curbsideInfo"] = cart.Car == null ? null : new JsonObject { ["vehicle"] = cart.Car.DeepClone(), ["car"] = cart.Car.DeepClone() },
                ["dispatchInfo"] = cart.DeliveryAddress == null ? null : new JsonObject { ["deliveryAddress"] = cart.DeliveryAddress.DeepClone() },
            };
            return new JsonObject
            {
                ["id"] = cart.Id, ["restaurantId"] = cart.LocationId, ["restaurantOnline"] = open, ["locationOnline"] = open,
                ["earliestReadyTime"] = pickup == default ? null : CartTime(cart.Brand, pickup),
                ["leadTimeEstimateMinutes"] = (int)store.Num("leadTimeMinutes"),
                ["timeMode"] = cart.TimeWanted == null ? "Asap" : "Advance", ["pickUpTime"] = cart.TimeWanted == null ? null : Rfc3339(cart.TimeWanted), ["timeWanted"] = cart.TimeWanted == null ? null : CartTime(cart.Brand, DateTime.ParseExact(cart.TimeWanted, "yyyyMMdd HH:mm", CultureInfo.InvariantCulture)),
                ["handoffInfo"] = mode, ["deliveryInfo"] = mode.DeepClone(),
                ["minDispatchOrderValue"] = 10.0, ["customerHandoffCharge"] = totals.Handoff,
                ["taxes"] = new JsonArray(new JsonObject { ["label"] = "Sales tax", ["tax"] = totals.Tax }), ["salesTax"] = totals.Tax,
                ["discounts"] = Array(totals.Discounts.Select(d => (JsonNode)new JsonObject { ["amount"] = d.Amount, ["description"] = d.Description })),
                ["discount"] = totals.Discount,
                ["appliedRewards"] = Array(cart.Rewards.Select(id => (JsonNode)CartReward(store.Reward(id), true))),
                ["coupon"] = cart.Coupon == null ? null : new JsonObject
                {
                    ["couponCode"] = cart.Coupon, ["code"] = cart.Coupon, ["description"] = (string)store.Promo(cart.Coupon)["description"],
                    ["discount"] = totals.Discounts.Where(d => d.Description == (string)store.Promo(cart.Coupon)["description"]).Sum(d => d.Amount),
                },
                ["fees"] = Array(totals.FeeLines.Select(f => (JsonNode)new JsonObject { ["amount"] = f.Amount, ["description"] = f.Description, ["note"] = "" })),
                ["totalFees"] = totals.Fees, ["subtotal"] = totals.Subtotal, ["total"] = totals.Total, ["allowsTip"] = true, ["tip"] = totals.Tip,
                ["isUpsellEnabled"] = true, ["wasUpsold"] = false,
                ["upsellInfo"] = new JsonObject { ["isUpsellEnabled"] = true, ["wasUpsold"] = false, ["upsellGroups"] = UpsellGroups(store, cart) },
                ["contactNumber"] = (string)location["phone"], ["isSpecialInstructionsConfigured"] = (bool)location["supportsSpecialInstructions"],
                ["specialInstructions"] = cart.SpecialInstructions,
                ["cartValidationState"] = new JsonObject { ["isValid"] = messages.Count == 0, ["validationMessages"] = messages },
                ["products"] = Array(cart.Lines.Select(l => (JsonNode)CartProduct(store, cart, l))),
                ["location"] = Location(location, null, true),
            };
        }

        private static JsonObject CartProduct(Store store, Cart cart, Line line)
        {
            var product = store.LineProduct(cart.Brand, line.ProductId);
            var total = store.LinePrice(cart, line, out var baseCost);
            var size = line.SizeId == null ? null : product["sizes"].AsArray().First(s => (long)s["id"] == line.SizeId);
            var modifiers = Store.Modifiers(product).ToList();
            // What the product comes with and its swaps (ZalnoRel's ingredients and their replacements) are the line's customizations.
            var swaps = product["modifierGroups"].AsArray().Where(Included).SelectMany(g => Store.GroupModifiers(g.AsObject())).Select(m => (long)m["id"]).ToHashSet();
            var options = line.Modifiers.Select(m =>
            {
                var modifier = modifiers.First(x => (long)x["id"] == m.Id);
                return (JsonNode)new JsonObject
                {
                    ["id"] = m.Id, ["cartModifierId"] = m.Id, ["optionId"] = m.Id.ToString(), ["modifierId"] = m.Id.ToString(),
                    ["quantity"] = m.Quantity, ["cost"] = (double)modifier["cost"], ["name"] = (string)modifier["name"],
                };
            });
            return new JsonObject
            {
                ["id"] = line.CartProductId, ["cartProductId"] = line.CartProductId, ["productId"] = line.ProductId,
                ["name"] = string.IsNullOrEmpty(line.Name) ? (string)product["name"] : line.Name, ["quantity"] = line.Quantity, ["baseCost"] = baseCost, ["totalCost"] = total,
                ["specialInstructions"] = line.SpecialInstructions, ["images"] = Images((string)product["name"]),
                ["extensions"] = store.Combo(cart.Brand, line.ProductId.ToString(CultureInfo.InvariantCulture)) is JsonObject combo ? CartComboExtensions(store, cart.Brand, combo) : new JsonObject(),
                ["size"] = size == null ? null : new JsonObject
                {
                    ["id"] = (long)size["id"], ["cartSizeId"] = (long)size["id"], ["optionId"] = size["id"].ToString(), ["sizeId"] = size["id"].ToString(),
                    ["cost"] = (double)size["cost"], ["name"] = (string)size["name"],
                },
                ["additions"] = Array(options.Where(o => !swaps.Contains((long)o["id"]))), ["modifiers"] = Array(options.Select(o => o.DeepClone())),
                ["customizations"] = Array(options.Where(o => swaps.Contains((long)o["id"]))), ["childProducts"] = Array(line.Children.Select(child => (JsonNode)CartProduct(store, cart, child))),
            };
        }

        /// <summary>
        /// A cart bundle's extensions: its combo's with its own bundle type, and for a combo a category shown as sizes places
        /// (Mitenex's taco meals) or that a size placed there names, that category's id and display mode.
        /// </summary>
        private static JsonObject CartComboExtensions(Store store, string brand, JsonObject combo)
        {
            var extensions = ComboExtensions(combo);
            var category = store.Categories(brand).FirstOrDefault(c => c["extensions"]?["categorydisplaymode"] != null
                && c["products"].AsArray().Any(p => p["combo"] != null && BundleType(store.Combo(brand, (string)p["combo"])) == BundleType(combo)));
            extensions["bundletypeid"] = (string)combo["id"];
            if (category != null)
            {
                extensions["itemsassizescategoryid"] = category["id"].ToString();
                extensions["categorydisplaymode"] = (string)category["extensions"]["categorydisplaymode"];
            }
            return extensions;
        }

        public static JsonArray UpsellGroups(Store store, Cart cart)
        {
            var items = store.Products(cart.Brand).Where(p => cart.Lines.All(l => l.ProductId != (long)p["id"])).Select(p => (JsonNode)new JsonObject
            {
                ["productId"] = (long)p["id"], ["name"] = (string)p["name"], ["shortDescription"] = (string)p["description"],
                ["cost"] = (double)p["cost"], ["minQuantity"] = 1, ["maxQuantity"] = 10,
            });
            return new JsonArray(new JsonObject { ["title"] = "Add to your order", ["items"] = Array(items) });
        }

        public static JsonObject Checkout(Store store, Cart cart, User user) => new JsonObject
        {
            ["cart"] = Cart(store, cart),
            ["upSellGroups"] = new JsonObject { ["groups"] = UpsellGroups(store, cart) },
            ["availableRewards"] = Array(store.RewardsData.Where(r => user != null && (double)r["points"] <= user.Points)
                .Select(r => (JsonNode)CartReward(r, cart.Rewards.Contains((long)r["id"])))),
        };

        public static JsonObject CartReward(JsonObject reward, bool applied) => new JsonObject
        {
            ["id"] = reward["id"].ToString(), ["name"] = (string)reward["name"], ["description"] = (string)reward["termsAndConditions"],
            ["termsAndConditions"] = (string)reward["termsAndConditions"], ["value"] = (double)reward["value"], ["isApplied"] = applied,
            ["quantityAvailable"] = 1.0, ["quantityApplied"] = applied ? 1.0 : 0.0, ["image"] = null,
        };

        /// <summary>A cart's time as each brand's cart reads it: BrilaRex's and Mitenex's DateTimeMapper read "yyyy-MM-ddTHH:mm", ZalnoRel keeps "yyyyMMdd HH:mm".</summary>
        private static string CartTime(string brand, DateTime time) =>
            time.ToString(brand == "zalnorel" ? "yyyyMMdd HH:mm" : "yyyy-MM-dd'T'HH:mm", CultureInfo.InvariantCulture);

        /// <summary>The platform APIs send times as RFC 3339 text; the ordering API's "yyyyMMdd HH:mm" is kept on the order.</summary>
        private static string Rfc3339(string orderingTime) =>
            DateTime.ParseExact(orderingTime, "yyyyMMdd HH:mm", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);

        public static JsonObject Order(Store store, Order order)
        {
            var location = store.Location(order.LocationId);
            var cart = order.Cart;
            return new JsonObject
            {
                ["id"] = order.Id, ["orderNumber"] = order.Id, ["restaurantId"] = order.LocationId,
                ["locationInfo"] = new JsonObject { ["id"] = order.LocationId, ["name"] = (string)location["name"], ["address"] = (string)location["address"] },
                ["status"] = order.Status, ["arrivalStatus"] = order.ArrivalStatus,
                ["subtotal"] = order.Totals.Subtotal, ["salesTax"] = order.Totals.Tax, ["total"] = order.Totals.Total,
                ["taxes"] = new JsonArray(new JsonObject { ["label"] = "Sales tax", ["tax"] = order.Totals.Tax }),
                ["timeMode"] = cart.TimeWanted == null ? "Asap" : "Advance", ["billingAccountId"] = null, ["billingAccountIds"] = new JsonArray(),
                ["deliveryAddress"] = cart.DeliveryAddress?.DeepClone(), ["discount"] = order.Totals.Discount,
                ["discounts"] = Array(order.Totals.Discounts.Select(d => (JsonNode)new JsonObject { ["amount"] = d.Amount, ["description"] = d.Description })),
                ["timePlaced"] = Rfc3339(order.TimePlaced), ["readyTime"] = Rfc3339(order.ReadyTime), ["deliveryMode"] = order.Brand == "zalnorel" ? HandoffKind(order.Mode) : order.Mode,
                ["customerHandoffCharge"] = order.Totals.Handoff,
                ["products"] = Array(cart.Lines.Select(l => (JsonNode)new JsonObject
                {
                    ["name"] = (string)store.LineProduct(cart.Brand, l.ProductId)["name"], ["quantity"] = l.Quantity, ["totalCost"] = store.LinePrice(cart, l, out _),
                    ["options"] = Array(l.Modifiers.Select(m => (JsonNode)new JsonObject
                    {
                        ["name"] = (string)Store.Modifiers(store.Product(cart.Brand, l.ProductId)).First(x => (long)x["id"] == m.Id)["name"], ["quantity"] = m.Quantity,
                    })),
                })),
                ["unavailableProducts"] = new JsonArray(),
            };
        }

        /// <summary>The ordering API's answer to a submitted basket.</summary>
        public static JsonObject SubmittedOrder(Store store, Order order) => new JsonObject
        {
            ["id"] = order.Id, ["oloid"] = order.Id, ["vendorid"] = order.LocationId, ["status"] = "In Progress",
            ["subtotal"] = order.Totals.Subtotal, ["salestax"] = order.Totals.Tax, ["total"] = order.Totals.Total, ["tip"] = order.Totals.Tip,
            ["discount"] = order.Totals.Discount, ["totalfees"] = order.Totals.Fees, ["timemode"] = order.Cart.TimeWanted == null ? "asap" : "advance",
            ["customerhandoffcharge"] = order.Totals.Handoff,
            ["mode"] = "orderahead", ["deliverymode"] = order.Mode.ToLowerInvariant(), ["timeplaced"] = order.TimePlaced, ["readytime"] = order.ReadyTime,
            ["vendorname"] = (string)store.Location(order.LocationId)["name"], ["iseditable"] = false,
            ["products"] = Array(order.Cart.Lines.Select(l => (JsonNode)new JsonObject
            {
                ["name"] = (string)store.LineProduct(order.Cart.Brand, l.ProductId)["name"], ["quantity"] = l.Quantity, ["totalcost"] = store.LinePrice(order.Cart, l, out _),
            })),
            ["taxes"] = new JsonArray(), ["discounts"] = new JsonArray(), ["fees"] = new JsonArray(),
        };

        // Loyalty

        public static JsonObject LoyaltyBalance(Store store, User user)
        {
            var levels = store.Data["membershipLevels"].AsArray();
            var level = levels.Last(l => user.Points >= (double)l["minimumPoints"]);
            // BrilaRex's app reads its points balance from the banked field; Mitenex's keeps banked
            // currency apart from the unbanked points it shows: each full threshold of points banks
            // into dollars at the points-per-dollar rate (less the dollars redeemed), the rest stays unbanked.
            const int threshold = 100;
            var rate = store.Num("pointsPerDollar");
            var earned = user.Points + user.BankedRedeemed * rate;
            var banked = user.Brand == "mitenex" ? Math.Floor(earned / threshold) * threshold : 0.0;
            return new JsonObject
            {
                ["accountBalance"] = new JsonObject
                {
                    ["loyaltyPoints"] = user.Points, ["unbankedPoints"] = user.Brand == "mitenex" ? earned - banked : user.Points,
                    ["bankedCurrency"] = user.Brand == "brilarex" ? user.Points : banked / rate - user.BankedRedeemed, ["expiringBankedCurrency"] = 0.0,
                    ["currentMembershipLevelId"] = (long)level["id"], ["currentMembershipLevel"] = levels.IndexOf(level),
                    ["currentMembershipLevelName"] = (string)level["name"], ["yearlyEarnedLoyaltyPoints"] = user.Points,
                    ["lifetimeVisits"] = user.Orders.Count, ["currencyExchangeRate"] = 1.0, ["pointsToCurrencyExchangeRate"] = rate,
                    ["pointsConversionThreshold"] = threshold,
                },
                ["rewards"] = Array(store.RewardsData.Where(r => (double)r["points"] <= user.Points).Select(r => (JsonNode)Reward(r))),
                ["unlockableRewards"] = Array(store.RewardsData.Select(r => (JsonNode)new JsonObject
                {
                    ["id"] = (long)r["id"], ["name"] = (string)r["name"], ["description"] = (string)r["termsAndConditions"],
                    ["imageUrl"] = "", ["image"] = "", ["pointsToUnlock"] = (long)r["points"], ["isApplied"] = false,
                })),
                ["coupons"] = Array(store.Data["offers"].AsArray().Where(o => !user.UsedOffers.Contains((string)o["code"])).Select(o => (JsonNode)new JsonObject
                {
                    ["code"] = (string)o["code"], ["name"] = (string)o["name"], ["description"] = (string)o["description"], ["imageUrl"] = "",
                })),
            };
        }

        public static JsonObject Reward(JsonObject reward) => new JsonObject
        {
            ["id"] = (long)reward["id"], ["name"] = (string)reward["name"], ["termsAndConditions"] = (string)reward["termsAndConditions"],
            ["description"] = (string)reward["termsAndConditions"], ["imageUrl"] = "", ["tag"] = "", ["displayEndDate"] = null,
        };
    }
}
