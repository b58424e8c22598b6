// Stand-in for the brands' backend: what each operation does. Route tables (Routes.cs) name these
// handlers; one handler serves the same operation of every brand.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace WelneRo.Stubs.PlatformServer
{
    /// <summary>One request: brand, route and query arguments, JSON body, and the signed-in user.</summary>
    public sealed class Call
    {
        public Call(Store store, string brand, HttpContext http, JsonNode body)
        {
            Store = store;
            Brand = brand;
            Http = http;
            Body = body;
        }

        public Store Store { get; }
        public string Brand { get; }
        public HttpContext Http { get; }
        public JsonNode Body { get; }

        public string Arg(string name) =>
            Http.GetRouteValue(name)?.ToString() ?? (Http.Request.Query.TryGetValue(name, out var v) ? v.ToString() : null);

        public long Long(string name) =>
            long.TryParse(Arg(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : throw new ApiError(400, "400", name + " is not a number.");

        /// <summary>The first of the given body fields that is present, as text.</summary>
        public string Field(params string[] names) => Text(Body, names);

        public static string Text(JsonNode node, params string[] names)
        {
            var found = names.Select(n => node is JsonObject o ? o[n] : null).FirstOrDefault(v => v != null);
            return found?.ToString();
        }

        public string Token
        {
            get
            {
                string header = Http.Request.Headers.Authorization;
                return header?.Split(' ', StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
            }
        }

        public User OptionalUser => Token != null && Store.Tokens.TryGetValue(Token, out var user) && (Brand == null || user.Brand == Brand) ? user : null;
        public User User => OptionalUser ?? throw ApiError.Unauthorized();

        public Cart Cart
        {
            get
            {
                var cart = Store.Cart(Arg("cartId") ?? Arg("basketId"));
                var user = OptionalUser;
                if ((Brand != null && cart.Brand != Brand) || (cart.UserId != null && user != null && cart.UserId != user.Id))
                {
                    throw new ApiError(404, "404.2", "Cart " + cart.Id + " was not found.");
                }
                return cart;
            }
        }
    }

    public static class Handlers
    {
        private static JsonArray List(IEnumerable<JsonNode> items) => Shapes.Array(items);
        private static readonly JsonObject Empty = null;

        public static readonly Dictionary<string, Func<Call, JsonNode>> All = new Dictionary<string, Func<Call, JsonNode>>
        {
            // Users
            ["Health"] = c => JsonValue.Create("Healthy"),
            ["Ok"] = c => Empty,
            ["EmptyList"] = c => new JsonArray(),
            ["ErrorResponse"] = c => new JsonObject { ["code"] = "", ["message"] = "", ["errors"] = new JsonObject() },
            ["SignUp"] = c =>
            {
                var user = c.Store.SignUp(c.Brand, c.Field("email"), c.Field("password"));
                ApplyProfile(user, c.Body?["userInformation"] ?? c.Body);
                // BrilaRex sends the flags inside notificationPreferences, the others at the top level.
                var preferences = c.Body?["notificationPreferences"] ?? c.Body;
                user.EmailNotifications = preferences?["emailNotificationEnabled"]?.GetValue<bool>() ?? false;
                user.PushNotifications = preferences?["pushNotificationEnabled"]?.GetValue<bool?>() ?? false;
                user.TextNotifications = (preferences?["textMessageNotificationEnabled"] ?? c.Body?["sendComplianceTextMessage"])?.GetValue<bool>() ?? false;
                return Shapes.Auth(c.Store, user, c.Store.IssueToken(user));
            },
            ["SignIn"] = c =>
            {
                var user = c.Store.SignIn(c.Brand, c.Field("email"), c.Field("password"));
                return Shapes.Auth(c.Store, user, c.Store.IssueToken(user));
            },
            ["SignInGuest"] = c =>
            {
                var user = new User { Id = c.Store.NextId(), Brand = c.Brand, IsGuest = true };
                c.Store.Users.Add(user);
                return Shapes.Auth(c.Store, user, c.Store.IssueToken(user));
            },
            ["SignInSocial"] = c =>
            {
                // The provider's own check stands outside; the email it vouches for signs in or signs up.
                var email = c.Field("email") ?? throw new ApiError(422, new JsonObject
                {
                    ["code"] = "422.1", ["message"] = "More information is needed.", ["errors"] = new JsonObject { ["email"] = "Required." }, ["data"] = new JsonObject(),
                });
                var user = c.Store.FindUser(c.Brand, email) ?? c.Store.SignUp(c.Brand, email, Guid.NewGuid().ToString("N"));
                ApplyProfile(user, c.Body);
                return Shapes.Auth(c.Store, user, c.Store.IssueToken(user));
            },
            ["Refresh"] = c =>
            {
                var user = c.User;
                c.Store.Tokens.Remove(c.Token);
                return Shapes.Auth(c.Store, user, c.Store.IssueToken(user));
            },
            ["Logout"] = c =>
            {
                if (c.Token != null)
                {
                    c.Store.Tokens.Remove(c.Token);
                }
                return Empty;
            },

            // Profile
            ["GetProfile"] = c => Shapes.Profile(c.Store, c.User),
            ["UpdateProfile"] = c => { ApplyProfile(c.User, c.Body); return Shapes.Profile(c.Store, c.User); },
            ["UpdatePreferences"] = c =>
            {
                var user = c.User;
                user.EmailNotifications = c.Body?["emailNotificationEnabled"]?.GetValue<bool?>() ?? user.EmailNotifications;
                user.PushNotifications = c.Body?["pushNotificationEnabled"]?.GetValue<bool?>() ?? user.PushNotifications;
                user.TextNotifications = (c.Body?["textMessageNotificationEnabled"] ?? c.Body?["sendComplianceTextMessage"])?.GetValue<bool?>() ?? user.TextNotifications;
                return Shapes.Profile(c.Store, user);
            },
            ["UserProfileOk"] = c => Shapes.Profile(c.Store, c.User),
            ["GetFavoriteProducts"] = c => Favorites(c),
            ["AddFavoriteProduct"] = c =>
            {
                var user = c.User;
                var product = c.Body?.AsObject() ?? throw new ApiError(400, "400.2", "A product is required.");
                c.Store.Product(c.Brand, long.Parse(Call.Text(product, "id", "productId"), CultureInfo.InvariantCulture));
                user.FavoriteProducts.RemoveAll(p => SameProduct(p, product));
                user.FavoriteProducts.Add(product.DeepClone().AsObject());
                return Favorites(c);
            },
            ["RemoveFavoriteProduct"] = c =>
            {
                var user = c.User;
                user.FavoriteProducts.RemoveAll(p => SameProduct(p, c.Body?.AsObject()));
                return Favorites(c);
            },
            ["AddDietary"] = c =>
            {
                var user = c.User;
                var value = c.Body?.ToString() ?? throw new ApiError(400, "400", "A dietary restriction is required.");
                if (!user.Dietary.Contains(value))
                {
                    user.Dietary.Add(value);
                }
                return List(user.Dietary.Select(d => (JsonNode)d));
            },
            ["RemoveDietary"] = c =>
            {
                c.User.Dietary.Remove(c.Body?.ToString());
                return List(c.User.Dietary.Select(d => (JsonNode)d));
            },
            ["GetAddresses"] = c => List(c.User.Addresses.Select(a => a.DeepClone())),
            ["CreateAddress"] = c =>
            {
                var address = (c.Body?.DeepClone() as JsonObject) ?? throw new ApiError(400, "400.7", "An address is required.");
                address["id"] = c.Store.NextId().ToString(CultureInfo.InvariantCulture);
                c.User.Addresses.Add(address);
                return address.DeepClone();
            },
            ["GetAddress"] = c => FindAddress(c).DeepClone(),
            ["UpdateAddress"] = c =>
            {
                var address = FindAddress(c);
                foreach (var field in c.Body.AsObject())
                {
                    address[field.Key] = field.Value?.DeepClone();
                }
                address["id"] = c.Arg("addressId");
                return address.DeepClone();
            },
            ["DeleteAddress"] = c =>
            {
                c.User.Addresses.Remove(FindAddress(c));
                return List(c.User.Addresses.Select(a => a.DeepClone()));
            },
            ["GetCars"] = c => List(c.User.Cars.Select(v => v.DeepClone())),
            ["AddCar"] = c =>
            {
                var car = c.Body?.AsObject() ?? throw new ApiError(400, "400", "A car is required.");
                c.User.Cars.RemoveAll(v => SameCar(v, car));
                c.User.Cars.Add(car.DeepClone().AsObject());
                return List(c.User.Cars.Select(v => v.DeepClone()));
            },
            ["RemoveCar"] = c =>
            {
                c.User.Cars.RemoveAll(v => SameCar(v, c.Body?.AsObject()));
                return List(c.User.Cars.Select(v => v.DeepClone()));
            },

            // Locations
            ["SearchLocations"] = c => List(SortedLocations(c).Select(l => (JsonNode)Shapes.Location(l.Location, l.Distance, false))),
            ["GetLocation"] = c => Shapes.Location(c.Store.Location(LocationId(c)), null, true),
            ["GetLocationShort"] = c => Shapes.Location(c.Store.Location(LocationId(c)), null, false),
            ["GetLocationsFull"] = c => List(Ids(c).Select(id => (JsonNode)Shapes.Location(c.Store.Location(id), null, true))),
            ["GetLocationsShort"] = c => List(Ids(c).Select(id => (JsonNode)Shapes.Location(c.Store.Location(id), null, false))),
            ["GetLocationByExternalId"] = c => Shapes.Location(ByExternalId(c), null, true),
            ["GetLocationShortByExternalId"] = c => Shapes.Location(ByExternalId(c), null, false),
            ["GetFavoriteLocations"] = c => List(c.User.FavoriteLocations.Select(id => (JsonNode)Shapes.FavoriteLocation(c.Store.Location(id), c.User))),
            ["AddFavoriteLocation"] = c =>
            {
                var location = c.Store.Location(LocationId(c));
                if (!c.User.FavoriteLocations.Contains((long)location["id"]))
                {
                    c.User.FavoriteLocations.Add((long)location["id"]);
                }
                return Shapes.FavoriteLocation(location, c.User);
            },
            ["DeleteFavoriteLocation"] = c => { c.User.FavoriteLocations.Remove(LocationId(c)); return Empty; },
            ["GetDefaultLocation"] = c => c.User.DefaultLocationId == null ? Empty : Shapes.FavoriteLocation(c.Store.Location(c.User.DefaultLocationId.Value), c.User),
            ["SetDefaultLocation"] = c =>
            {
                var location = c.Store.Location(LocationId(c));
                c.User.DefaultLocationId = (long)location["id"];
                return Shapes.FavoriteLocation(location, c.User);
            },
            ["Distance"] = c =>
            {
                var (distance, minutes) = Trip(c);
                return new JsonObject
                {
                    ["rows"] = new JsonArray(new JsonObject { ["elements"] = new JsonArray(new JsonObject { ["distance"] = distance, ["duration"] = minutes }) }),
                };
            },
            ["Route"] = c =>
            {
                var (distance, minutes) = Trip(c);
                var from = Coordinate(c.Arg("originCoordinate") ?? c.Field("originCoordinate"));
                var to = Coordinate(c.Arg("destinationCoordinate") ?? c.Field("destinationCoordinate"));
                JsonObject Point((double Lat, double Lng) p) => new JsonObject { ["latitude"] = p.Lat, ["longitude"] = p.Lng };
                return new JsonObject
                {
                    ["routes"] = new JsonArray(new JsonObject
                    {
                        ["legs"] = new JsonArray(new JsonObject
                        {
                            ["startCoordinate"] = Point(from), ["endCoordinate"] = Point(to), ["distance"] = distance, ["duration"] = minutes,
                            ["steps"] = new JsonArray(new JsonObject { ["startCoordinate"] = Point(from), ["endCoordinate"] = Point(to) }),
                        }),
                    }),
                };
            },
            ["Typeahead"] = c =>
            {
                var input = c.Field("input") ?? "";
                return List(c.Store.Locations.Where(l => ((string)l["address"] + " " + l["city"]).Contains(input, StringComparison.OrdinalIgnoreCase))
                    .Select(l => (JsonNode)new JsonObject
                    {
                        ["street"] = (string)l["address"], ["city"] = (string)l["city"], ["zipCode"] = (string)l["zipCode"],
                        ["addressCoordinate"] = c.Brand == "zalnorel"
                            ? (JsonNode)string.Format(CultureInfo.InvariantCulture, "{0},{1}", (double)l["latitude"], (double)l["longitude"])
                            : new JsonObject { ["latitude"] = (double)l["latitude"], ["longitude"] = (double)l["longitude"] },
                    }));
            },

            // Menu
            ["MenuCategories"] = c => { c.Store.Location(LocationId(c)); return List(c.Store.Categories(c.Brand).Select(cat => (JsonNode)Shapes.Category(cat))); },
            ["MenuTree"] = c =>
            {
                if (c.Arg("restaurantId") != null || c.Arg("locationId") != null)
                {
                    c.Store.Location(LocationId(c));
                }
                return Shapes.MenuTree(c.Store, c.Brand);
            },
            ["MenuCategory"] = c => Shapes.Category(c.Store.Categories(c.Brand).FirstOrDefault(cat => cat["id"].ToString() == c.Arg("categoryId"))
                                                    ?? throw ApiError.NotFound("Category " + c.Arg("categoryId"))),
            ["Product"] = c =>
            {
                c.Store.Location(LocationId(c));
                // A combo's id (a menu item like any product) answers with the combo's product details.
                var combo = c.Store.Combo(c.Brand, c.Arg("productId"));
                return combo != null ? Shapes.ComboProduct(c.Store, c.Brand, combo) : Shapes.Product(c.Store.Product(c.Brand, c.Long("productId")));
            },
            ["Products"] = c =>
            {
                var ids = (c.Http.Request.Query["productIds"].ToString() ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToList();
                var known = c.Store.Products(c.Brand).Where(p => ids.Contains((long)p["id"])).ToList();
                return new JsonObject
                {
                    ["products"] = List(known.Select(p => (JsonNode)Shapes.Product(p))),
                    ["productsNotFound"] = List(ids.Where(id => known.All(p => (long)p["id"] != id)).Select(id => (JsonNode)id)),
                };
            },
            ["FeaturedProducts"] = c => List(c.Store.Categories(c.Brand).Select(cat => c.Store.Products(c.Brand).FirstOrDefault(p => cat["products"].AsArray().Contains(p))).Where(p => p != null).Select(p => (JsonNode)new JsonObject
            {
                ["id"] = (long)p["id"], ["name"] = (string)p["name"], ["dietaryTags"] = new JsonArray(), ["dietaryHighlights"] = new JsonArray(),
                ["images"] = Shapes.Product(p)["images"].DeepClone(),
            })),
            ["RawMenu"] = c => { c.Store.Location(LocationId(c)); return JsonValue.Create(c.Store.Data["menus"][c.Brand].ToJsonString()); },
            ["CreateBundle"] = c =>
            {
                c.Store.Location(LocationId(c));
                var chosen = c.Body?["products"]?.AsArray().Select(p => ReadLine(c, p, 0)).ToList() ?? new List<Line>();
                return Shapes.Bundle(c.Store, c.Brand, Combo(c, c.Field("bundleTypeId")), chosen);
            },
            ["GetBundle"] = c =>
            {
                c.Store.Location(LocationId(c));
                // Mitenex's route names a cart bundle: its products stay the chosen ones, and it goes by its line's name where it has one.
                var line = c.Arg("cartId") == null ? null : c.Cart.Lines.FirstOrDefault(l => l.CartProductId == c.Long("cartBundleId"));
                var bundle = Shapes.Bundle(c.Store, c.Brand, Combo(c, c.Arg("bundleTypeId")), line?.Children ?? new List<Line>());
                if (!string.IsNullOrEmpty(line?.Name)) bundle["name"] = line.Name;
                return bundle;
            },
            ["NutritionalInfo"] = c =>
            {
                var product = c.Store.Product(c.Brand, long.Parse(c.Field("productId", "id"), CultureInfo.InvariantCulture));
                return new JsonArray(new JsonObject
                {
                    ["name"] = (string)product["name"],
                    ["nutritionalFacts"] = new JsonArray(new JsonObject { ["key"] = "Calories", ["value"] = product["calories"].ToString(), ["percentage"] = "" }),
                });
            },
            ["Recommendations"] = c =>
            {
                var cart = c.Cart;
                return List(c.Store.Products(c.Brand).Where(p => cart.Lines.All(l => l.ProductId != (long)p["id"])).Select(p => (JsonNode)Shapes.UpSellItem(p)));
            },

            // Carts
            ["CreateCart"] = c =>
            {
                var cart = c.Store.NewCart(c.Brand, long.Parse(c.Field("restaurantId", "locationId"), CultureInfo.InvariantCulture), c.OptionalUser);
                if (c.Body?["deliveryInfo"] is JsonObject info)
                {
                    SetDelivery(c, cart, info);
                }
                return Shapes.Cart(c.Store, cart);
            },
            ["GetCart"] = c => Shapes.Cart(c.Store, c.Cart),
            ["CheckoutInfo"] = c => Shapes.Checkout(c.Store, c.Cart, c.OptionalUser),
            ["CartFromOrder"] = c => Shapes.Cart(c.Store, Reorder(c)),
            ["CartFromOrderResult"] = c => new JsonObject { ["cart"] = Shapes.Cart(c.Store, Reorder(c)), ["failedToReorderProducts"] = new JsonArray() },
            ["AddProduct"] = c => { var cart = c.Cart; c.Store.SetLine(cart, ReadLine(c, c.Body, 0)); return Shapes.Cart(c.Store, cart); },
            ["UpdateProduct"] = c =>
            {
                var cart = c.Cart;
                var id = c.Long("cartProductId");
                if (cart.Lines.All(l => l.CartProductId != id))
                {
                    throw new ApiError(404, "404.1", "The product is not in the cart.");
                }
                c.Store.SetLine(cart, ReadLine(c, c.Body, id));
                return Shapes.Cart(c.Store, cart);
            },
            ["DeleteProduct"] = c =>
            {
                var cart = c.Cart;
                if (cart.Lines.RemoveAll(l => l.CartProductId == c.Long("cartProductId")) == 0)
                {
                    throw new ApiError(404, "404.1", "The product is not in the cart.");
                }
                return Shapes.Cart(c.Store, cart);
            },
            ["ValidateCart"] = c =>
            {
                var cart = c.Cart;
                c.Store.OpenLocation(cart.LocationId, cart.TimeWanted != null);
                if (cart.Lines.Count == 0)
                {
                    throw new ApiError(400, "400.4", "The basket is empty.");
                }
                var totals = c.Store.Price(cart);
                return new JsonObject
                {
                    ["cartId"] = cart.Id, ["taxes"] = new JsonArray(new JsonObject { ["label"] = "Sales tax", ["tax"] = totals.Tax }), ["tax"] = totals.Tax,
                    ["customerHandoffCharge"] = totals.Handoff, ["subtotal"] = totals.Subtotal, ["total"] = totals.Total,
                    ["readyTime"] = c.Store.PickupTimes(c.Store.Location(cart.LocationId)).FirstOrDefault(),
                };
            },
            ["TransferCart"] = c =>
            {
                var cart = c.Cart;
                // BrilaRex sends the location as "LocationId" beside "restaurantId" 0.
                var location = new[] { "restaurantId", "locationId", "LocationId" }.Select(k => c.Field(k)).FirstOrDefault(v => v != null && v != "0");
                var target = c.Store.NewCart(c.Brand, long.Parse(location, CultureInfo.InvariantCulture), c.OptionalUser);
                if (c.Body?["deliveryInfo"] is JsonObject info)
                {
                    SetDelivery(c, target, info);
                }
                foreach (var line in cart.Lines)
                {
                    c.Store.SetLine(target, line.Copy());
                }
                target.Coupon = cart.Coupon;
                c.Store.Carts.Remove(cart.Id);
                return new JsonObject { ["cart"] = Shapes.Cart(c.Store, target), ["productsNotTransferred"] = new JsonArray() };
            },
            ["RebuildCart"] = c => new JsonObject { ["cart"] = Shapes.Cart(c.Store, c.Cart), ["lostProducts"] = new JsonArray() },
            ["AddUpSells"] = c => { AddUpSells(c); return Shapes.Cart(c.Store, c.Cart); },
            ["AddUpSellsCheckout"] = c => { AddUpSells(c); return Shapes.Checkout(c.Store, c.Cart, c.OptionalUser); },
            ["SetTime"] = c =>
            {
                var cart = c.Cart;
                var text = c.Body is JsonObject ? c.Field("timeWanted", "pickUpTime") : c.Body?.ToString();
                var location = c.Store.Location(cart.LocationId);
                var times = c.Store.PickupTimes(location);
                if (!DateTime.TryParseExact(text, new[] { "yyyyMMdd HH:mm", "o", "s" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var wanted)
                    && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out wanted)
                    || wanted < Store.LocalNow(location).AddMinutes(c.Store.Num("leadTimeMinutes")) || wanted > times.LastOrDefault() || !Store.IsOpen(location, wanted))
                {
                    throw new ApiError(400, "400.6", "The pickup time " + text + " is not available.");
                }
                cart.TimeWanted = wanted.ToString("yyyyMMdd HH:mm", CultureInfo.InvariantCulture);
                return Shapes.Cart(c.Store, cart);
            },
            ["RemoveTime"] = c => { var cart = c.Cart; cart.TimeWanted = null; return Shapes.Cart(c.Store, cart); },
            ["ApplyCoupon"] = c =>
            {
                var cart = c.Cart;
                var code = c.Field("couponCode", "code");
                c.Store.Promo(code);
                cart.Coupon = code.Trim();
                return Shapes.Cart(c.Store, cart);
            },
            ["RemoveCoupon"] = c => { var cart = c.Cart; cart.Coupon = null; return Shapes.Cart(c.Store, cart); },
            ["CartLoyaltyInfo"] = c =>
            {
                var cart = c.Cart;
                var user = c.User;
                return new JsonObject
                {
                    ["rewards"] = List(c.Store.RewardsData.Where(r => (double)r["points"] <= user.Points).Select(r => (JsonNode)Shapes.CartReward(r, cart.Rewards.Contains((long)r["id"])))),
                    ["unlockableRewards"] = List(c.Store.RewardsData.Select(r => (JsonNode)new JsonObject
                    {
                        ["id"] = r["id"].ToString(), ["name"] = (string)r["name"], ["description"] = (string)r["termsAndConditions"],
                        ["pointsToUnlock"] = (long)r["points"], ["image"] = "", ["isApplied"] = cart.Rewards.Contains((long)r["id"]),
                    })),
                };
            },
            ["CartRewards"] = c =>
            {
                var cart = c.Cart;
                var user = c.User;
                return List(c.Store.RewardsData.Where(r => (double)r["points"] <= user.Points).Select(r => (JsonNode)Shapes.CartReward(r, cart.Rewards.Contains((long)r["id"]))));
            },
            ["ApplyReward"] = c => { ApplyReward(c); return Shapes.Cart(c.Store, c.Cart); },
            ["ApplyRewardCheckout"] = c => { ApplyReward(c); return Shapes.Checkout(c.Store, c.Cart, c.User); },
            ["RemoveReward"] = c => { c.Cart.Rewards.Remove(c.Long("rewardId")); return Shapes.Cart(c.Store, c.Cart); },
            ["RemoveRewardCheckout"] = c => { c.Cart.Rewards.Remove(c.Long("rewardId")); return Shapes.Checkout(c.Store, c.Cart, c.OptionalUser); },
            ["SpecialInstructions"] = c =>
            {
                var cart = c.Cart;
                cart.SpecialInstructions = c.Body is JsonObject ? c.Field("specialInstructions", "SpecialInstructions") : c.Body?.ToString();
                return Shapes.Cart(c.Store, cart);
            },
            ["SetHandoff"] = c => { var cart = c.Cart; SetDelivery(c, cart, c.Body?.AsObject()); return Shapes.Cart(c.Store, cart); },
            ["SetDeliveryAddress"] = c =>
            {
                var cart = c.Cart;
                SetDelivery(c, cart, new JsonObject { ["deliveryMode"] = "Delivery", ["dispatchInfo"] = new JsonObject { ["deliveryAddress"] = c.Body?.DeepClone() } });
                return Shapes.Cart(c.Store, cart);
            },
            ["TipsConfig"] = c => c.Store.Data["tips"].DeepClone(),
            ["SetTips"] = c =>
            {
                var cart = c.Cart;
                var amount = c.Body?["amount"]?.GetValue<double>() ?? 0;
                if (amount < 0)
                {
                    throw new ApiError(400, "400.9", "The tip cannot be negative.");
                }
                cart.Tip = Math.Round(amount, 2);
                return Shapes.Cart(c.Store, cart);
            },

            // Orders and loyalty
            ["EstimatePoints"] = c => new JsonObject
            {
                ["loyaltyPoints"] = Math.Floor(double.Parse(c.Arg("subtotalAmount"), CultureInfo.InvariantCulture) * c.Store.Num("pointsPerDollar")),
            },
            ["GetOrder"] = c => Shapes.Order(c.Store, FindOrder(c)),
            ["RecentOrders"] = c => List(c.User.Orders.Select(o => (JsonNode)Shapes.Order(c.Store, o))),
            ["DeliveryStatus"] = c =>
            {
                var order = FindOrder(c);
                return new JsonArray(new JsonObject
                {
                    ["status"] = order.Mode == "Delivery" || order.Mode == "Dispatch" ? "Pending" : "Unknown",
                    ["driverName"] = "", ["driverPhoneNumber"] = "", ["deliveryServiceName"] = "",
                });
            },
            ["ArrivalNotification"] = c => { var order = FindOrder(c); order.ArrivalStatus = "Arrived"; return Shapes.Order(c.Store, order); },
            ["LoyaltyProgram"] = c => new JsonObject { ["membershipLevels"] = c.Store.Data["membershipLevels"].DeepClone() },
            ["LoyaltyBalance"] = c => Shapes.LoyaltyBalance(c.Store, c.User),
            ["LoyaltyHistory"] = c => new JsonObject { ["loyaltyEvents"] = List(c.User.History.Select(e => e.DeepClone())) },
            // The code sent by email is the seeded migrationCode; verify refuses any other as ZalnoRel's loyalty errors map ("base").
            ["SendMigrationCode"] = c => { c.User.MigrationCode = (string)c.Store.Data["migrationCode"]; return Empty; },
            ["VerifyMigrationCode"] = c => c.User.MigrationCode != null && c.Arg("migrationToken") == c.User.MigrationCode ? Empty : throw new ApiError(422, new JsonObject
            {
                ["code"] = "422", ["message"] = "The code is not valid.", ["errors"] = new JsonObject { ["base"] = "The code is not valid." }, ["data"] = new JsonObject(),
            }),
            ["ApplyOffer"] = c => { ApplyOffer(c); return Shapes.LoyaltyBalance(c.Store, c.User); },
            ["ApplyOfferOk"] = c => { ApplyOffer(c); return Empty; },
            ["CheckIn"] = c =>
            {
                var user = c.User;
                var order = c.Store.Orders.Values.FirstOrDefault(o => o.Id == (c.Field("barcode", "qrDecoded") ?? "").Trim() && o.UserId != user.Id)
                            ?? throw Invalid(c, "400", "The receipt code is not valid.");
                user.Points += order.PointsEarned;
                return new JsonObject { ["loyaltyPointsEarned"] = order.PointsEarned };
            },
            ["RedeemReward"] = c => Redeem(c, c.Store.Reward(long.Parse(c.Field("rewardId", "unlockableRewardId"), CultureInfo.InvariantCulture))),
            ["RedeemBanked"] = c =>
            {
                var amount = c.Body?["bankedCurrency"]?.GetValue<double>() ?? 0;
                var redemption = Redeem(c, new JsonObject { ["id"] = 0L, ["name"] = "Banked currency", ["termsAndConditions"] = "", ["points"] = amount * c.Store.Num("pointsPerDollar"), ["value"] = amount });
                c.User.BankedRedeemed += amount;
                return redemption;
            },

            // Ordering API (billing)
            ["OrderingUser"] = c =>
            {
                // The provider token is the platform token the app holds; the user id must match it.
                var user = c.Store.Tokens.TryGetValue(c.Field("providertoken") ?? "", out var found) && found.Id.ToString(CultureInfo.InvariantCulture) == c.Field("provideruserid")
                    ? found : throw new ApiError(401, new JsonObject { ["code"] = 401, ["num"] = 401, ["message"] = "The user was not found." });
                // The answer repeats the request's provider fields, as the client's response model requires them.
                return new JsonObject
                {
                    ["provider"] = c.Field("provider"), ["providertoken"] = c.Field("providertoken"), ["provideruserid"] = c.Field("provideruserid"),
                    ["contactnumber"] = c.Field("contactnumber"), ["basketid"] = c.Field("basketid"), ["authtoken"] = c.Store.IssueToken(user),
                };
            },
            ["CardSchemes"] = c => new JsonObject { ["billingschemes"] = new JsonArray(CardScheme(new List<JsonObject>())) },
            ["ValidateCaptcha"] = c => new JsonObject { ["success"] = !string.IsNullOrEmpty(c.Field("token")) && !string.IsNullOrEmpty(c.Field("action")) },
            ["DigitalWallet"] = c => new JsonObject { ["paymentType"] = c.Field("paymentType"), ["storeName"] = c.Field("storeName"), ["sessionKey"] = Guid.NewGuid().ToString("N") },
            ["SubmitOrder"] = c =>
            {
                var cart = c.Cart;
                var user = PaymentUser(c, cart);
                var method = c.Field("billingmethod") ?? "creditcard";
                // A gift card (stored value) goes through the card billing stand-in too, after its seeded balance is checked; it is drawn once accepted.
                var giftCard = method == "storedvalue" ? GiftCard(c, c.Store.Price(cart).Total) : null;
                var order = c.Store.Submit(cart, user, method != "cash" && method != "prepaid");
                if (giftCard != null)
                {
                    giftCard["balance"] = Math.Round((double)giftCard["balance"] - order.Totals.Total, 2);
                }
                if ((method == "creditcard" || method == "storedvalue") && string.Equals(c.Field("saveonfile"), "true", StringComparison.OrdinalIgnoreCase))
                {
                    var number = (string)giftCard?["number"] ?? c.Field("cardnumber") ?? "";
                    user.Cards.Add(new JsonObject
                    {
                        ["accountid"] = c.Store.NextId(), ["accounttype"] = method == "storedvalue" ? "giftcard" : "creditcard", ["cardtype"] = c.Field("cardtype") ?? "Visa",
                        ["cardnumber"] = method == "storedvalue" ? number : null,
                        ["cardsuffix"] = number.Length >= 4 ? number.Substring(number.Length - 4) : number, ["description"] = "Card",
                        ["expiration"] = c.Field("expirymonth") + "/" + c.Field("expiryyear"), ["isdefault"] = user.Cards.Count == 0, ["removable"] = true, ["balance"] = null,
                    });
                }
                return Shapes.SubmittedOrder(c.Store, order);
            },
            ["BillingAccounts"] = c => new JsonObject { ["billingaccounts"] = List(PaymentUser(c, null).Cards.Select(a => a.DeepClone())) },
            ["DeleteBillingAccount"] = c =>
            {
                var user = PaymentUser(c, null);
                if (user.Cards.RemoveAll(a => (long)a["accountid"] == c.Long("billingAccountId")) == 0)
                {
                    throw new ApiError(404, new JsonObject { ["code"] = 404, ["num"] = 404, ["message"] = "The card was not found." });
                }
                return Empty;
            },
            ["DefaultBillingAccount"] = c =>
            {
                var user = PaymentUser(c, null);
                foreach (var card in user.Cards)
                {
                    card["isdefault"] = (long)card["accountid"] == c.Long("billingAccountId");
                }
                return new JsonObject { ["billingaccounts"] = List(user.Cards.Select(a => a.DeepClone())) };
            },
            ["BillingSchemes"] = c =>
            {
                var user = c.Cart.UserId == null ? null : c.Store.Users.FirstOrDefault(u => u.Id == c.Cart.UserId);
                return new JsonObject
                {
                    ["billingschemes"] = new JsonArray(
                        CardScheme(user?.Cards ?? new List<JsonObject>()),
                        new JsonObject
                        {
                            ["id"] = 2, ["name"] = "Gift card", ["type"] = "giftcard", ["cancheckbalance"] = true, ["supportsfulladdresscollection"] = false,
                            ["supportssaveonfile"] = false, ["fields"] = new JsonArray(), ["accounts"] = new JsonArray(),
                        }),
                };
            },
            ["GiftCardBalance"] = c =>
            {
                // By card number and PIN (a basket's gift card scheme), or by a gift card the user keeps on file.
                var number = c.Arg("billingAccountId") is string account
                    ? (string)PaymentUser(c, null).Cards.FirstOrDefault(a => a["accountid"]?.ToString() == account)?["cardnumber"]
                    : c.Field("cardnumber");
                var card = c.Store.Data["giftCards"].AsArray().FirstOrDefault(g => (string)g["number"] == number?.Replace(" ", "")
                    && (c.Arg("billingAccountId") != null || (string)g["pin"] == c.Field("pin")));
                return card == null
                    ? new JsonObject { ["balance"] = 0.0, ["success"] = false, ["message"] = "The gift card number or PIN is not correct." }
                    : new JsonObject { ["balance"] = (double)card["balance"], ["success"] = true, ["message"] = "Balance: $" + ((double)card["balance"]).ToString("0.00", CultureInfo.InvariantCulture) };
            },
        };

        // Helpers

        /// <summary>A code the backend refuses: BrilaRex's and Mitenex's error handler shows a validation error's (422) message; ZalnoRel keeps its 400 code.</summary>
        private static ApiError Invalid(Call c, string zalnorelCode, string message) =>
            c.Brand == "zalnorel" ? new ApiError(400, zalnorelCode, message) : new ApiError(422, "422", message);

        /// <summary>The seeded gift card that the billing fields name (number and PIN) if its balance covers the amount; else declined.</summary>
        private static JsonObject GiftCard(Call c, double amount)
        {
            string Value(string name) => c.Body?["billingfields"]?.AsArray().FirstOrDefault(f => Call.Text(f, "name") == name) is JsonNode f ? Call.Text(f, "value") : null;
            return c.Store.Data["giftCards"].AsArray().Select(g => g.AsObject()).FirstOrDefault(g => (string)g["number"] == Value("number")?.Replace(" ", "")
                       && (string)g["pin"] == Value("pin") && (double)g["balance"] >= amount)
                   ?? throw new ApiError(400, new JsonObject { ["code"] = 300, ["num"] = 203, ["message"] = "The gift card was declined." });
        }

        private static JsonObject CardScheme(List<JsonObject> cards) => new JsonObject
        {
            ["id"] = 1, ["name"] = "Credit card", ["type"] = "creditcard", ["cancheckbalance"] = false, ["supportsfulladdresscollection"] = false,
            ["supportssaveonfile"] = true, ["fields"] = new JsonArray(), ["accounts"] = List(cards.Select(a => a.DeepClone())),
        };

        private static void ApplyProfile(User user, JsonNode body)
        {
            user.FirstName = Call.Text(body, "firstName") ?? user.FirstName;
            user.LastName = Call.Text(body, "lastName") ?? user.LastName;
            user.Phone = Call.Text(body, "phone") ?? user.Phone;
            if (DateTime.TryParse(Call.Text(body, "dateOfBirth"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var birth))
            {
                user.BirthDate = birth;
            }
        }

        /// <summary>The user's favourites as posted, each with its availability at the location asked: on the brand's menu, which every location offers.</summary>
        private static JsonArray Favorites(Call c)
        {
            if (c.Arg("locationId") != null)
            {
                c.Store.Location(LocationId(c));
            }
            return List(c.User.FavoriteProducts.Select(p =>
            {
                var favorite = p.DeepClone().AsObject();
                var offered = c.Store.Products(c.Brand).Any(m => m["id"].ToString() == Call.Text(p, "id", "productId"));
                favorite["availability"] = new JsonObject { ["available"] = offered, ["isAvailable"] = offered, ["description"] = "" };
                return (JsonNode)favorite;
            }));
        }

        private static bool SameProduct(JsonObject a, JsonObject b) =>
            b != null && Call.Text(a, "id", "productId") == Call.Text(b, "id", "productId")
                      && Call.Text(a, "size", "sizeId") == Call.Text(b, "size", "sizeId");

        private static bool SameCar(JsonObject a, JsonObject b) =>
            b != null && new[] { "make", "model", "color" }.All(k => string.Equals(Call.Text(a, k), Call.Text(b, k), StringComparison.OrdinalIgnoreCase));

        private static JsonObject FindAddress(Call c) =>
            c.User.Addresses.FirstOrDefault(a => Call.Text(a, "id") == c.Arg("addressId")) ?? throw new ApiError(404, "404", "The address was not found.");

        private static long LocationId(Call c) => c.Arg("restaurantId") != null ? c.Long("restaurantId") : c.Long("locationId");

        private static IEnumerable<long> Ids(Call c) =>
            c.Http.Request.Query["ids"].SelectMany(v => v.Split(',', StringSplitOptions.RemoveEmptyEntries)).Select(v => long.Parse(v, CultureInfo.InvariantCulture));

        private static JsonObject ByExternalId(Call c) =>
            c.Store.Locations.FirstOrDefault(l => (string)l["externalId"] == c.Arg("externalId")) ?? throw ApiError.NotFound("Location " + c.Arg("externalId"));

        private static (double Lat, double Lng) Coordinate(string text)
        {
            var parts = (text ?? "").Split(',', ';');
            return parts.Length >= 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                   && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng)
                ? (lat, lng) : throw new ApiError(400, "400", "The coordinate " + text + " is not valid.");
        }

        private static double Kilometres((double Lat, double Lng) a, (double Lat, double Lng) b)
        {
            double Rad(double d) => d * Math.PI / 180;
            var h = Math.Pow(Math.Sin(Rad(b.Lat - a.Lat) / 2), 2) + Math.Cos(Rad(a.Lat)) * Math.Cos(Rad(b.Lat)) * Math.Pow(Math.Sin(Rad(b.Lng - a.Lng) / 2), 2);
            return 6371 * 2 * Math.Asin(Math.Sqrt(h));
        }

        private static (JsonObject Distance, JsonObject Duration) Trip(Call c)
        {
            var km = Kilometres(Coordinate(c.Arg("originCoordinate") ?? c.Field("originCoordinate")), Coordinate(c.Arg("destinationCoordinate") ?? c.Field("destinationCoordinate")));
            var imperial = string.Equals(c.Arg("unitMode") ?? c.Field("unitMode"), "imperial", StringComparison.OrdinalIgnoreCase);
            var text = imperial ? (km / 1.609).ToString("0.0", CultureInfo.InvariantCulture) + " mi" : km.ToString("0.0", CultureInfo.InvariantCulture) + " km";
            var minutes = Math.Max(1, (long)Math.Round(km / 40 * 60));
            return (new JsonObject { ["text"] = text, ["value"] = (long)(km * 1000) }, new JsonObject { ["text"] = minutes + " min", ["value"] = minutes * 60 });
        }

        /// <summary>Locations matching the search text (name, address, city, zip), nearest first when a coordinate is given.</summary>
        private static IEnumerable<(JsonObject Location, double? Distance)> SortedLocations(Call c)
        {
            var search = c.Arg("search") ?? c.Arg("name") ?? c.Arg("city") ?? c.Arg("zipCode") ?? c.Field("search", "name", "city", "zipCode", "streetAddress");
            var center = c.Arg("centerCoordinate") ?? c.Arg("userCoordinate") ?? c.Field("centerCoordinate", "userCoordinate")
                         ?? (c.Arg("userCoordinateLatitude") != null ? c.Arg("userCoordinateLatitude") + "," + c.Arg("userCoordinateLongitude") : null);
            var byAddress = c.Body?["addressCoordinate"];
            if (center == null && byAddress != null)
            {
                center = byAddress is JsonObject o ? string.Format(CultureInfo.InvariantCulture, "{0},{1}", (double)o["latitude"], (double)o["longitude"]) : byAddress.ToString();
            }
            var from = center == null ? ((double, double)?)null : Coordinate(center);
            var radius = (double?)(c.Arg("radius") != null ? c.Long("radius") : c.Body?["radius"]?.GetValue<long?>());
            var delivery = c.Body?["deliveryMode"] != null || byAddress != null;
            // Distance and radius are in the unit mode asked, as Trip() answers.
            var unit = string.Equals(c.Arg("unitMode") ?? c.Field("unitMode"), "imperial", StringComparison.OrdinalIgnoreCase) ? 1.609 : 1;
            return c.Store.Locations
                .Where(l => string.IsNullOrWhiteSpace(search) || new[] { "name", "address", "city", "zipCode" }.Any(k => ((string)l[k]).Contains(search.Trim(), StringComparison.OrdinalIgnoreCase)))
                .Where(l => !delivery || l["orderTypes"].AsArray().Any(t => (string)t == "Delivery"))
                .Select(l => (Location: l, Distance: from == null ? (double?)null : Kilometres(from.Value, ((double)l["latitude"], (double)l["longitude"])) / unit))
                .Where(l => radius == null || l.Distance == null || l.Distance <= radius)
                .OrderBy(l => l.Distance ?? 0);
        }

        private static JsonObject Combo(Call c, string id) => c.Store.Combo(c.Brand, id) ?? throw ApiError.NotFound("Combo " + id);

        /// <summary>
        /// Reads a product line in any brand's form: size or sizeId, additions/customizations or modifiers; a combo's id on a line
        /// with no products of its own (its menu row's, as product details send it) names the combo's main product, and the combo's
        /// name that its submenu row sends with it is no name of the line's own.
        /// </summary>
        private static Line ReadLine(Call c, JsonNode body, long cartProductId)
        {
            if (body is not JsonObject o || Call.Text(o, "productId") == null)
            {
                throw new ApiError(400, "400.2", "A product is required.");
            }
            var options = new[] { "additions", "customizations", "modifiers" }.SelectMany(k => o[k] is JsonArray a ? a : new JsonArray())
                .Select(m => (long.Parse(Call.Text(m, "optionId", "modifierId", "id"), CultureInfo.InvariantCulture), m["quantity"]?.GetValue<int>() ?? 1));
            var size = Call.Text(o, "size", "sizeId");
            var productId = Call.Text(o, "productId");
            var name = Call.Text(o, "name");
            var combo = o["childProducts"] is JsonArray { Count: > 0 } ? null : c.Store.Combo(c.Brand, productId);
            return new Line
            {
                CartProductId = cartProductId, ProductId = combo != null ? Store.ComboItems(combo)[0][0] : long.Parse(productId, CultureInfo.InvariantCulture),
                Quantity = o["quantity"]?.GetValue<int>() ?? 1, SizeId = string.IsNullOrEmpty(size) ? null : long.Parse(size, CultureInfo.InvariantCulture),
                SpecialInstructions = Call.Text(o, "specialInstructions"), Modifiers = options.ToList(), Name = combo != null && name == (string)combo["name"] ? null : name,
                Children = (o["childProducts"] as JsonArray ?? new JsonArray()).Select(child => ReadLine(c, child, 0)).ToList(),
            };
        }

        private static void AddUpSells(Call c)
        {
            var cart = c.Cart;
            foreach (var item in (c.Body?["items"] as JsonArray) ?? new JsonArray())
            {
                c.Store.SetLine(cart, new Line
                {
                    ProductId = long.Parse(Call.Text(item, "productId", "id"), CultureInfo.InvariantCulture), Quantity = item["quantity"]?.GetValue<int>() ?? 1,
                });
            }
        }

        private static void SetDelivery(Call c, Cart cart, JsonObject info)
        {
            var text = Call.Text(info, "handoffMode", "deliveryMode") ?? cart.Mode;
            var mode = new[] { "PickUp", "Curbside", "DriveThru", "Dispatch", "Delivery", "TableSide" }
                .FirstOrDefault(m => string.Equals(m, text, StringComparison.OrdinalIgnoreCase)) ?? text;
            var kind = mode == "Dispatch" || mode == "Delivery" ? "Delivery" : mode;
            var location = c.Store.Location(cart.LocationId);
            if (!location["orderTypes"].AsArray().Any(t => string.Equals((string)t, kind, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ApiError(400, "400.7", location["name"] + " does not offer " + mode + ".");
            }
            var address = info?["dispatchInfo"]?["deliveryAddress"] as JsonObject;
            if (kind == "Delivery" && address == null && cart.DeliveryAddress == null)
            {
                throw new ApiError(400, "400.7", "A delivery address is required.");
            }
            cart.Mode = mode;
            cart.DeliveryAddress = kind == "Delivery" ? (address?.DeepClone().AsObject() ?? cart.DeliveryAddress) : null;
            cart.Car = (info?["curbsideInfo"]?["vehicle"] ?? info?["curbsideInfo"]?["car"])?.DeepClone() as JsonObject ?? (kind == "Curbside" ? cart.Car : null);
        }

        private static Cart Reorder(Call c)
        {
            var order = c.Store.Orders.TryGetValue(c.Field("orderId") ?? "", out var found) && found.UserId == c.User.Id && found.Brand == c.Brand
                ? found : throw new ApiError(404, "404.2", "Order " + c.Field("orderId") + " was not found.");
            var locationId = c.Field("locationId") is string text && long.TryParse(text, out var id) && id != 0 ? id : order.LocationId;
            var cart = c.Store.NewCart(c.Brand, locationId, c.User);
            foreach (var line in order.Cart.Lines)
            {
                c.Store.SetLine(cart, line.Copy());
            }
            return cart;
        }

        private static void ApplyReward(Call c)
        {
            var cart = c.Cart;
            var reward = c.Store.Reward(c.Long("rewardId"));
            var needed = cart.Rewards.Sum(id => (double)c.Store.Reward(id)["points"]) + (double)reward["points"];
            if (needed > c.User.Points)
            {
                throw new ApiError(400, "400.1", "Not enough points for " + reward["name"] + ".");
            }
            if (!cart.Rewards.Contains((long)reward["id"]))
            {
                cart.Rewards.Add((long)reward["id"]);
            }
        }

        private static void ApplyOffer(Call c)
        {
            var user = c.User;
            var code = (c.Body is JsonObject ? c.Field("code", "couponCode") : c.Body?.ToString())?.Trim();
            var offer = c.Store.Data["offers"].AsArray().FirstOrDefault(o => string.Equals((string)o["code"], code, StringComparison.OrdinalIgnoreCase));
            if (offer == null || user.UsedOffers.Contains((string)offer["code"]))
            {
                throw Invalid(c, "400.5", "The code " + code + " is not valid.");
            }
            user.UsedOffers.Add((string)offer["code"]);
            user.Points += (double)offer["points"];
            user.History.Insert(0, new JsonObject
            {
                ["date"] = DateTime.UtcNow, ["description"] = (string)offer["name"], ["eventTitle"] = "Offer applied",
                ["eventType"] = "RewardCredit", ["eventValue"] = offer["points"].ToString(),
            });
        }

        private static JsonObject Redeem(Call c, JsonObject reward)
        {
            var user = c.User;
            if ((double)reward["points"] > user.Points)
            {
                throw new ApiError(422, "422", "Not enough points for " + reward["name"] + ".");
            }
            user.Points -= (double)reward["points"];
            var now = DateTime.UtcNow;
            var id = c.Store.NextId();
            user.History.Insert(0, new JsonObject
            {
                ["date"] = now, ["description"] = (string)reward["name"], ["eventTitle"] = "Reward redeemed", ["eventType"] = "Redemption",
                ["eventValue"] = "-" + reward["points"],
            });
            return new JsonObject
            {
                ["redemptionId"] = id, ["redemptionStatus"] = "redeemable", ["redemptionTrackingCode"] = "R" + id, ["redemptionMessage"] = "Show this code at the counter.",
                ["redemptionCreatedAt"] = now, ["redemptionUpdatedAt"] = now, ["redemptionExpiringAt"] = now.AddHours(2),
                ["redeemableId"] = (long)reward["id"], ["redeemableName"] = (string)reward["name"], ["redeemableDescription"] = (string)reward["termsAndConditions"],
                ["redeemableImageUrl"] = "", ["redeemedValue"] = (double)reward["value"],
            };
        }

        private static Order FindOrder(Call c) =>
            c.Store.Orders.TryGetValue(c.Arg("orderId") ?? "", out var order) && order.UserId == c.User.Id && order.Brand == c.Brand
                ? order : throw new ApiError(404, "404.2", "Order " + c.Arg("orderId") + " was not found.");

        /// <summary>The ordering API knows the user by the platform token: the Authorization header, or the token in the body.</summary>
        private static User PaymentUser(Call c, Cart cart)
        {
            var token = new[] { c.Arg("authtoken"), c.Field("authtoken"), c.Field("reference"), c.Token }
                .FirstOrDefault(t => t != null && c.Store.Tokens.ContainsKey(t));
            var user = token != null ? c.Store.Tokens[token] : cart?.UserId != null ? c.Store.Users.FirstOrDefault(u => u.Id == cart.UserId) : null;
            return user ?? throw new ApiError(401, new JsonObject { ["code"] = 401, ["num"] = 401, ["message"] = "The user was not found." });
        }
    }
}
