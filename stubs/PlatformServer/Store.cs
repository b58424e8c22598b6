// Stand-in for the brands' backend: the data it keeps in memory (seed data from data.json, users,
// tokens, carts, orders) and the pricing rules carts and orders follow.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace WelneRo.Stubs.PlatformServer
{
    /// <summary>An error answer: HTTP status and the JSON body the apps' error handlers read.</summary>
    public sealed class ApiError : Exception
    {
        public ApiError(int status, string code, string message) : this(status, new JsonObject
        {
            ["code"] = code, ["message"] = message, ["errors"] = new JsonObject(), ["data"] = new JsonObject()
        }) { }

        public ApiError(int status, JsonObject body) : base(body["message"]?.ToString())
        {
            Status = status;
            Body = body;
        }

        public int Status { get; }
        public JsonObject Body { get; }

        public static ApiError Unauthorized() => new ApiError(401, "401", "Unauthorized");
        public static ApiError NotFound(string what) => new ApiError(404, "404", what + " was not found.");
    }

    /// <summary>The card billing service: declines every card unless a test in this process set it to accept.</summary>
    public sealed class Billing
    {
        public bool AcceptCards { get; set; }
    }

    public sealed class User
    {
        public long Id;
        public string Brand, Email, Password, FirstName, LastName, Phone;
        public DateTime? BirthDate;
        public string MigrationCode;
        /// <summary>Dollars redeemed from banked currency (Mitenex), whose points were taken at the points-per-dollar rate.</summary>
        public double BankedRedeemed;
        public bool IsGuest, EmailNotifications, PushNotifications, TextNotifications, CanMigrate;
        public double Points;
        public long? DefaultLocationId;
        public readonly List<string> Dietary = new List<string>();
        public readonly List<long> FavoriteLocations = new List<long>();
        public readonly List<JsonObject> FavoriteProducts = new List<JsonObject>();
        public readonly List<JsonObject> Addresses = new List<JsonObject>();
        public readonly List<JsonObject> Cars = new List<JsonObject>();
        public readonly List<JsonObject> Cards = new List<JsonObject>();
        public readonly List<Order> Orders = new List<Order>();
        public readonly List<JsonObject> History = new List<JsonObject>();
        public readonly List<string> UsedOffers = new List<string>();
    }

    public sealed class Line
    {
        public long CartProductId, ProductId;
        public long? SizeId;
        public int Quantity;
        public string SpecialInstructions, Name;
        public List<(long Id, int Quantity)> Modifiers = new List<(long, int)>();
        /// <summary>A bundle's products: a line whose product id is a combo's holds one product per item of the combo.</summary>
        public List<Line> Children = new List<Line>();

        /// <summary>A new line (no cart id yet) of the same product, size, quantity, options, name and bundle products.</summary>
        public Line Copy() => new Line { ProductId = ProductId, SizeId = SizeId, Quantity = Quantity, Modifiers = Modifiers.ToList(), Name = Name, Children = Children };
    }

    public sealed class Cart
    {
        public string Id, Brand, Coupon, TimeWanted, SpecialInstructions, Mode = "PickUp";
        public long LocationId;
        public long? UserId;
        public double Tip;
        public JsonObject DeliveryAddress, Car;
        public long NextLineId = 1;
        public readonly List<Line> Lines = new List<Line>();
        public readonly List<long> Rewards = new List<long>();
    }

    public sealed class Totals
    {
        public double Subtotal, Discount, Tax, Fees, Handoff, Tip, Total;
        public List<(double Amount, string Description)> Discounts = new List<(double, string)>();
        public List<(double Amount, string Description)> FeeLines = new List<(double, string)>();
    }

    public sealed class Order
    {
        public string Id, Brand, Mode, TimePlaced, ReadyTime, Status = "Scheduled", ArrivalStatus = "None";
        public long UserId, LocationId;
        public Cart Cart;
        public Totals Totals;
        public double PointsEarned;
    }

    public sealed class Store
    {
        private long _nextId = 1000;
        public readonly object Lock = new object();
        public readonly JsonObject Data;
        public readonly Billing Billing = new Billing();
        public readonly Dictionary<string, User> Tokens = new Dictionary<string, User>();
        public readonly List<User> Users = new List<User>();
        public readonly Dictionary<string, Cart> Carts = new Dictionary<string, Cart>();
        public readonly Dictionary<string, Order> Orders = new Dictionary<string, Order>();

        public Store(string dataFile)
        {
            Data = JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
            foreach (var member in Data["members"]?.AsArray() ?? new JsonArray())
            {
                Seed(member.AsObject());
            }
        }

        /// <summary>A member from data.json: the account, its points and its past orders (priced as carts are, paid before this run) with the points rows they earned.</summary>
        private void Seed(JsonObject member)
        {
            var user = new User
            {
                Id = NextId(), Brand = (string)member["brand"], Email = (string)member["email"], Password = (string)member["password"],
                FirstName = (string)member["firstName"], LastName = (string)member["lastName"], Phone = (string)member["phone"], BirthDate = (DateTime?)member["birthDate"],
                Points = (double)member["points"], CanMigrate = (bool?)member["canMigrate"] == true, EmailNotifications = true,
            };
            Users.Add(user);
            foreach (var past in member["orders"].AsArray())
            {
                var cart = new Cart { Id = Guid.NewGuid().ToString("N"), Brand = user.Brand, LocationId = (long)past["locationId"], UserId = user.Id };
                foreach (var line in past["lines"].AsArray())
                {
                    SetLine(cart, new Line { ProductId = (long)line["productId"], SizeId = (long?)line["sizeId"], Quantity = (int)line["quantity"] });
                }
                var placed = DateTime.UtcNow.AddDays(-(int)past["daysAgo"]);
                var order = new Order
                {
                    Id = NextId().ToString(CultureInfo.InvariantCulture), Brand = user.Brand, UserId = user.Id, LocationId = cart.LocationId, Mode = cart.Mode,
                    Cart = cart, Totals = Price(cart), Status = "Completed", TimePlaced = placed.ToString("yyyyMMdd HH:mm", CultureInfo.InvariantCulture),
                    ReadyTime = placed.AddMinutes(Num("leadTimeMinutes")).ToString("yyyyMMdd HH:mm", CultureInfo.InvariantCulture),
                };
                order.PointsEarned = Math.Floor((order.Totals.Subtotal - order.Totals.Discount) * Num("pointsPerDollar"));
                user.Orders.Add(order);
                user.History.Add(new JsonObject
                {
                    ["date"] = placed, ["description"] = "Order " + order.Id, ["eventTitle"] = "Points earned",
                    ["eventType"] = "Checkin", ["eventValue"] = order.PointsEarned.ToString(CultureInfo.InvariantCulture)
                });
                Orders[order.Id] = order;
            }
        }

        public long NextId() => ++_nextId;
        public double Num(string key) => Data[key]?.GetValue<double>() ?? 0;

        // Seed data lookups

        public IEnumerable<JsonObject> Locations => Data["locations"].AsArray().Select(l => l.AsObject());

        public JsonObject Location(long id) =>
            Locations.FirstOrDefault(l => (long)l["id"] == id) ?? throw ApiError.NotFound("Location " + id);

        public IEnumerable<JsonObject> Categories(string brand) => Data["menus"][brand]["categories"].AsArray().Select(c => c.AsObject());
        /// <summary>The products of a brand's categories; a category's entry { "combo": id } places a combo there instead.</summary>
        public IEnumerable<JsonObject> Products(string brand) => Categories(brand).SelectMany(c => c["products"].AsArray().Select(p => p.AsObject())).Where(p => p["combo"] == null);
        public IEnumerable<JsonObject> Combos(string brand) => Data["menus"][brand]["combos"].AsArray().Select(c => c.AsObject());
        public JsonObject Combo(string brand, string id) => Combos(brand).FirstOrDefault(b => (string)b["id"] == id);

        /// <summary>A combo's choices: per item, the products it may hold, the first one the default.</summary>
        public static List<List<long>> ComboItems(JsonObject combo) =>
            combo["items"].AsArray().Select(i => i["productIds"].AsArray().Select(id => (long)id).ToList()).ToList();

        /// <summary>A line's product; a bundle line's is its combo, a product with no sizes or options of its own.</summary>
        public JsonObject LineProduct(string brand, long id) => Combo(brand, id.ToString(CultureInfo.InvariantCulture)) is JsonObject combo
            ? new JsonObject { ["id"] = id, ["name"] = (string)combo["name"], ["sizes"] = new JsonArray(), ["modifierGroups"] = new JsonArray() }
            : Product(brand, id);

        public JsonObject Product(string brand, long id) =>
            Products(brand).FirstOrDefault(p => (long)p["id"] == id) ?? throw new ApiError(404, "404.1", "Product " + id + " was not found.");

        /// <summary>Every option of a product: its groups' modifiers and, under each, its child options.</summary>
        public static IEnumerable<JsonObject> Modifiers(JsonObject product) => product["modifierGroups"].AsArray().SelectMany(g => GroupModifiers(g.AsObject()));

        public static IEnumerable<JsonObject> GroupModifiers(JsonObject group) => WithChildren(group["modifiers"].AsArray());

        private static IEnumerable<JsonObject> WithChildren(JsonArray modifiers) =>
            modifiers.Select(m => m.AsObject()).SelectMany(m => new[] { m }.Concat(m["modifiers"] is JsonArray children ? WithChildren(children) : Enumerable.Empty<JsonObject>()));

        public IEnumerable<JsonObject> RewardsData => Data["rewards"].AsArray().Select(r => r.AsObject());

        public JsonObject Reward(long id) =>
            RewardsData.FirstOrDefault(r => (long)r["id"] == id) ?? throw new ApiError(400, "400.1", "Reward " + id + " is not available.");

        // Opening hours: a location takes orders when today's hours contain the time; a day that closes at 23:59 is open to its end.

        public static (TimeSpan Open, TimeSpan Close)? Hours(JsonObject location, DateTime localTime)
        {
            var day = location["hours"].AsArray().FirstOrDefault(h => (int)h["dayOfWeek"] == (int)localTime.DayOfWeek);
            if (day == null)
            {
                return null;
            }
            return (TimeSpan.Parse((string)day["open"], CultureInfo.InvariantCulture), TimeSpan.Parse((string)day["close"], CultureInfo.InvariantCulture));
        }

        public static DateTime LocalNow(JsonObject location) => DateTime.UtcNow.AddHours((int)location["utcOffset"]);

        public static bool IsOpen(JsonObject location, DateTime localTime)
        {
            var hours = Hours(location, localTime);
            return hours != null && localTime.TimeOfDay >= hours.Value.Open && (localTime.TimeOfDay <= hours.Value.Close || hours.Value.Close == new TimeSpan(23, 59, 0));
        }

        /// <summary>The location, if it is open now, or for a cart or a later pickup, if it has pickup times ahead.</summary>
        public JsonObject OpenLocation(long id, bool later = false)
        {
            var location = Location(id);
            if (later ? PickupTimes(location).Count == 0 : !IsOpen(location, LocalNow(location)))
            {
                throw new ApiError(400, "400.12", location["name"] + " is closed now and does not take orders.");
            }
            return location;
        }

        /// <summary>The days after the first orderable time the apps may order for (the locations' advanceOrderDays).</summary>
        public const int AdvanceOrderDays = 7;

        /// <summary>Pickup times from now plus the lead time, within each day's hours, today and the advance order days, every 15 minutes.</summary>
        public List<DateTime> PickupTimes(JsonObject location)
        {
            var now = LocalNow(location);
            var times = new List<DateTime>();
            var first = now.AddMinutes(Num("leadTimeMinutes"));
            first = first.Date.AddMinutes(Math.Ceiling(first.TimeOfDay.TotalMinutes / 15) * 15);
            for (var t = first; t.Date <= first.Date.AddDays(AdvanceOrderDays); t = t.AddMinutes(15))
            {
                if (IsOpen(location, t))
                {
                    times.Add(t);
                }
            }
            return times;
        }

        // Users and tokens

        public User SignUp(string brand, string email, string password)
        {
            if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password))
            {
                throw new ApiError(422, new JsonObject
                {
                    ["code"] = "422", ["message"] = "Email and password are required.",
                    ["errors"] = new JsonObject { [string.IsNullOrWhiteSpace(email) ? "email" : "password"] = "Required." }, ["data"] = new JsonObject()
                });
            }
            if (FindUser(brand, email) != null)
            {
                throw new ApiError(422, new JsonObject
                {
                    ["code"] = "422", ["message"] = "An account with this email already exists.",
                    ["errors"] = new JsonObject { ["email"] = "An account with this email already exists." }, ["data"] = new JsonObject()
                });
            }
            var user = new User { Id = NextId(), Brand = brand, Email = email.Trim(), Password = password };
            Users.Add(user);
            return user;
        }

        public User FindUser(string brand, string email) =>
            Users.FirstOrDefault(u => u.Brand == brand && !u.IsGuest && string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

        public User SignIn(string brand, string email, string password)
        {
            var user = FindUser(brand, email);
            if (user == null || user.Password != password)
            {
                // ZalnoRel's sign-in maps a 400 "Unauthorized" to invalid credentials; the others map a validation error (422).
                throw brand == "zalnorel" ? new ApiError(400, "400", "Unauthorized") : new ApiError(422, "422", "The email or password is not correct.");
            }
            return user;
        }

        public string IssueToken(User user)
        {
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = user;
            return token;
        }

        // Carts

        public Cart Cart(string id) =>
            id != null && Carts.TryGetValue(id, out var cart) ? cart : throw new ApiError(404, "404.2", "Cart " + id + " was not found.");

        public Cart NewCart(string brand, long locationId, User user)
        {
            OpenLocation(locationId, later: true);
            var cart = new Cart { Id = Guid.NewGuid().ToString("N"), Brand = brand, LocationId = locationId, UserId = user?.Id };
            Carts[cart.Id] = cart;
            return cart;
        }

        public double LinePrice(Cart cart, Line line, out double baseCost)
        {
            if (Combo(cart.Brand, line.ProductId.ToString(CultureInfo.InvariantCulture)) != null)
            {
                // A bundle costs its products; its combo's discount is counted with the cart's discounts.
                baseCost = Math.Round(line.Children.Sum(c => LinePrice(cart, c, out _)), 2);
                return Math.Round(baseCost * line.Quantity, 2);
            }
            var product = Product(cart.Brand, line.ProductId);
            var size = line.SizeId == null ? null : product["sizes"].AsArray().FirstOrDefault(s => (long)s["id"] == line.SizeId);
            baseCost = (double)(size ?? product)["cost"];
            var modifiers = Modifiers(product).ToList();
            var each = baseCost + line.Modifiers.Sum(m => (double)modifiers.First(x => (long)x["id"] == m.Id)["cost"] * m.Quantity);
            return Math.Round(each * line.Quantity, 2);
        }

        /// <summary>Checks and stores a product line read from the request.</summary>
        public Line SetLine(Cart cart, Line line)
        {
            if (Combo(cart.Brand, line.ProductId.ToString(CultureInfo.InvariantCulture)) is JsonObject combo)
            {
                CheckBundle(cart, line, combo);
            }
            else
            {
                CheckProduct(cart, line);
            }
            var existing = cart.Lines.FindIndex(l => l.CartProductId == line.CartProductId && line.CartProductId != 0);
            if (existing >= 0)
            {
                cart.Lines[existing] = line;
            }
            else
            {
                line.CartProductId = cart.NextLineId++;
                cart.Lines.Add(line);
            }
            return line;
        }

        /// <summary>A bundle holds one product of each item of its combo, an extra item's may be left out.</summary>
        private void CheckBundle(Cart cart, Line line, JsonObject combo)
        {
            CheckQuantity(line);
            var items = combo["items"].AsArray().Select(i => i.AsObject()).ToList();
            var free = Enumerable.Range(0, items.Count).ToList();
            foreach (var child in line.Children)
            {
                var product = CheckProduct(cart, child);
                var index = free.FirstOrDefault(i => items[i]["productIds"].AsArray().Any(id => (long)id == child.ProductId), -1);
                if (index < 0)
                {
                    throw new ApiError(400, "400.3", product["name"] + " is not offered in " + combo["name"] + ".");
                }
                free.Remove(index);
            }
            var missing = free.Select(i => items[i]).FirstOrDefault(i => (bool?)i["extra"] != true);
            if (missing != null)
            {
                throw new ApiError(400, "400.3", "Choose the " + missing["name"] + " of " + combo["name"] + ".");
            }
        }

        private static void CheckQuantity(Line line)
        {
            if (line.Quantity <= 0)
            {
                throw new ApiError(400, "400.2", "Quantity must be at least 1.");
            }
        }

        /// <summary>Checks a product line's size and options, giving it the default size.</summary>
        private JsonObject CheckProduct(Cart cart, Line line)
        {
            var product = Product(cart.Brand, line.ProductId);
            CheckQuantity(line);
            var sizes = product["sizes"].AsArray();
            if (line.SizeId == null && sizes.Count > 0)
            {
                line.SizeId = (long?)sizes.FirstOrDefault(s => (bool?)s["default"] == true)?["id"] ?? (long)sizes[0]["id"];
            }
            if (line.SizeId != null && sizes.All(s => (long)s["id"] != line.SizeId))
            {
                throw new ApiError(400, "400.3", "Size " + line.SizeId + " is not offered for " + product["name"] + ".");
            }
            // An included group holds what the product comes with: no count to keep.
            foreach (var group in product["modifierGroups"].AsArray().Where(g => (bool?)g["included"] != true))
            {
                var modifiers = GroupModifiers(group.AsObject()).ToList();
                var ids = modifiers.Select(m => (long)m["id"]).ToList();
                // A child option sent with its option (Mitenex's extra) is that option's own choice (0 to 1), not the group's.
                var riders = modifiers.Where(m => line.Modifiers.Any(l => l.Id == (long)m["id"]))
                    .SelectMany(m => (m["modifiers"]?.AsArray() ?? new JsonArray()).Select(c => (long)c["id"])).ToList();
                var chosen = line.Modifiers.Where(m => ids.Contains(m.Id) && !riders.Contains(m.Id)).Sum(m => m.Quantity);
                if (chosen < (int)group["min"] || chosen > (int)group["max"])
                {
                    throw new ApiError(400, "400.3", "Choose " + group["min"] + " to " + group["max"] + " of " + group["name"] + ".");
                }
            }
            var known = Modifiers(product).Select(m => (long)m["id"]).ToList();
            if (line.Modifiers.Any(m => !known.Contains(m.Id)))
            {
                throw new ApiError(400, "400.3", "An option is not offered for " + product["name"] + ".");
            }
            return product;
        }

        public JsonObject Promo(string code) =>
            Data["promoCodes"].AsArray().Select(p => p.AsObject())
                .FirstOrDefault(p => string.Equals((string)p["code"], code?.Trim(), StringComparison.OrdinalIgnoreCase))
            ?? throw new ApiError(400, "400.5", "The promo code " + code + " is not valid.");

        public Totals Price(Cart cart)
        {
            var totals = new Totals { Subtotal = Math.Round(cart.Lines.Sum(l => LinePrice(cart, l, out _)), 2) };
            // Each combo takes, once per set, one product of each of its items from what no combo took yet; a bundle of it is one set.
            var left = cart.Lines.GroupBy(l => l.ProductId).ToDictionary(g => g.Key, g => g.Sum(l => l.Quantity));
            foreach (var combo in Combos(cart.Brand))
            {
                var count = cart.Lines.Where(l => l.ProductId.ToString(CultureInfo.InvariantCulture) == (string)combo["id"]).Sum(l => l.Quantity);
                while (true)
                {
                    var taken = new Dictionary<long, int>(left);
                    foreach (var ids in ComboItems(combo))
                    {
                        var id = ids.FirstOrDefault(i => taken.GetValueOrDefault(i) > 0);
                        taken[id] = taken.GetValueOrDefault(id) - 1;
                    }
                    if (taken.Values.Any(n => n < 0))
                    {
                        break;
                    }
                    left = taken;
                    count++;
                }
                if (count > 0)
                {
                    totals.Discounts.Add((Math.Round((double)combo["discount"] * count, 2), (string)combo["name"]));
                }
            }
            if (cart.Coupon != null)
            {
                var promo = Promo(cart.Coupon);
                var amount = promo["percent"] != null ? totals.Subtotal * (double)promo["percent"] / 100 : (double)promo["amount"];
                totals.Discounts.Add((Math.Round(amount, 2), (string)promo["description"]));
            }
            foreach (var id in cart.Rewards)
            {
                var reward = Reward(id);
                totals.Discounts.Add(((double)reward["value"], (string)reward["name"]));
            }
            totals.Discount = Math.Min(totals.Subtotal, Math.Round(totals.Discounts.Sum(d => d.Amount), 2));
            totals.Tax = Math.Round((totals.Subtotal - totals.Discount) * Num("taxRate"), 2);
            if (cart.Lines.Count > 0)
            {
                totals.FeeLines.Add((Num("serviceFee"), "Service fee"));
            }
            // The delivery fee is the handoff charge, counted apart from the fees.
            totals.Handoff = cart.Mode == "Delivery" || cart.Mode == "Dispatch" ? Num("deliveryFee") : 0.0;
            totals.Fees = Math.Round(totals.FeeLines.Sum(f => f.Amount), 2);
            totals.Tip = cart.Tip;
            totals.Total = Math.Round(totals.Subtotal - totals.Discount + totals.Tax + totals.Fees + totals.Handoff + totals.Tip, 2);
            return totals;
        }

        /// <summary>
        /// Places the cart as an order of its user: the card is charged through the billing
        /// stand-in (declined unless accepted), the order goes to recent orders and earns points;
        /// applied rewards spend theirs.
        /// </summary>
        public Order Submit(Cart cart, User user, bool payByCard)
        {
            if (cart.Lines.Count == 0)
            {
                throw new ApiError(400, new JsonObject { ["code"] = 200, ["num"] = 200, ["message"] = "Your basket is empty." });
            }
            var location = OpenLocation(cart.LocationId, cart.TimeWanted != null);
            var totals = Price(cart);
            var rewardPoints = cart.Rewards.Sum(id => (double)Reward(id)["points"]);
            if (rewardPoints > user.Points)
            {
                throw new ApiError(400, "400.1", "Not enough points for the applied rewards.");
            }
            if (payByCard && !Billing.AcceptCards)
            {
                throw new ApiError(400, new JsonObject { ["code"] = 300, ["num"] = 203, ["message"] = "The card was declined." });
            }
            var now = DateTime.UtcNow;
            var ready = cart.TimeWanted != null && DateTime.TryParseExact(cart.TimeWanted, "yyyyMMdd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var wanted)
                ? wanted : LocalNow(location).AddMinutes(Num("leadTimeMinutes"));
            var order = new Order
            {
                Id = NextId().ToString(CultureInfo.InvariantCulture), Brand = cart.Brand, UserId = user.Id, LocationId = cart.LocationId,
                Mode = cart.Mode, Cart = cart, Totals = totals, TimePlaced = now.ToString("yyyyMMdd HH:mm", CultureInfo.InvariantCulture),
                ReadyTime = ready.ToString("yyyyMMdd HH:mm", CultureInfo.InvariantCulture),
                PointsEarned = Math.Floor((totals.Subtotal - totals.Discount) * Num("pointsPerDollar"))
            };
            user.Points += order.PointsEarned - rewardPoints;
            user.Orders.Insert(0, order);
            user.History.Insert(0, new JsonObject
            {
                ["date"] = now, ["description"] = "Order " + order.Id, ["eventTitle"] = "Points earned",
                ["eventType"] = "Checkin", ["eventValue"] = order.PointsEarned.ToString(CultureInfo.InvariantCulture)
            });
            foreach (var id in cart.Rewards)
            {
                user.History.Insert(0, new JsonObject
                {
                    ["date"] = now, ["description"] = (string)Reward(id)["name"], ["eventTitle"] = "Reward redeemed",
                    ["eventType"] = "Redemption", ["eventValue"] = "-" + Reward(id)["points"]
                });
            }
            Orders[order.Id] = order;
            Carts.Remove(cart.Id);
            return order;
        }
    }
}
