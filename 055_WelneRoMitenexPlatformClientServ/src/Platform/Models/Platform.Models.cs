using System.Linq;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {
    /// <summary>The delivery address information.</summary>
    public class DeliveryAddressInfo : WelneRo.Framework.Client.Services.Platform.Delivery.IDeliveryAddressInfo
    {
        /// <summary>Coordinates of the delivery address.</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ICoordinate WelneRo.Framework.Client.Services.Platform.Delivery.IDeliveryAddressInfo.AddressCoordinate
        {
            get { return this.AddressCoordinate; }
            // Setting through the interface converts to the concrete Coordinate so the
            // JSON-attributed property keeps its declared type; the getter returns the same
            // instance with no copy.
            set { this.AddressCoordinate = WelneRo.Framework.Client.Services.Platform.Locations.CoordinateMapper.ToPlatform<Coordinate>(value); }
        }

        /// <summary>The DeliveryAddressInfo constructor to create an instance of the abstraction</summary>
        public DeliveryAddressInfo() { }

        /// <summary>The explicit constructor to create an instance</summary>
        public DeliveryAddressInfo(string id = default(string), string label = default(string), Coordinate addressCoordinate = default(Coordinate), string address = default(string), string city = default(string), string zipCode = default(string), string buildingName = default(string), string apartment = default(string), string floor = default(string), string specialInstructions = default(string))
        {
            Id = id;
            Label = label;
            AddressCoordinate = addressCoordinate;
            Address = address;
            City = city;
            ZipCode = zipCode;
            BuildingName = buildingName;
            Apartment = apartment;
            Floor = floor;
            SpecialInstructions = specialInstructions;
        }

        /// <summary>A unique id for the saved delivery address created by the provider.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>Nickname for the delivery address such as "Work", "Mom & Dad's", etc.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        /// <summary>Coordinates of the delivery address.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "addressCoordinate")]
        public Coordinate AddressCoordinate { get; set; }

        /// <summary>Street address to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        /// <summary>City that the address resides.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>Zip code that the address resides.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        /// <summary>Name for the building to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "buildingName")]
        public string BuildingName { get; set; }

        /// <summary>Number of the apartment unit to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "apartment")]
        public string Apartment { get; set; }

        /// <summary>Floor in the building to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "floor")]
        public string Floor { get; set; }

        /// <summary>Free-form special instructions to help orient the delivery driver.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
    }

    /// <summary>
    /// Fulfilment details for an order. DeliveryMode is free text, and Validate only checks the
    /// nested curbside and dispatch objects.
    /// </summary>
    public class DeliveryInfo : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryInfo
    {
        /// <summary>
        /// The mode by which fulfillment will occur. Examples include `Pickup`,
        /// `Delivery`, `CurbsidePickup`, `Curbside`, `DriveThru`, etc.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "deliveryMode")]
        public string DeliveryMode { get; set; }

        /// <summary>Gets or sets curbside information when `deliveryMode` is `Curbside`.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "curbsideInfo")]
        public CurbsideInfo CurbsideInfo { get; set; }

        /// <summary>Delivery information for `Delivery` orders.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dispatchInfo")]
        public DispatchInfo DispatchInfo { get; set; }

        /// <summary>
        /// Table-side ordering information, for when the placer of the order is seating-aware
        /// at a restaurant.
        /// </summary>
        public WelneRo.Framework.Client.Services.Platform.Ordering.Models.ITableSideInfo TableSideInfo { get; set; }
        /// <summary>
        /// Gets or sets curbside information when `deliveryMode` is `Curbside`.
        /// </summary>
        WelneRo.Framework.Client.Services.Platform.Ordering.Models.ICurbsideInfo WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryInfo.CurbsideInfo
        {
            get { return this.CurbsideInfo; }
            // Interface setters route through mappers so CurbsideInfo and DispatchInfo always hold
            // the concrete types that have Validate methods.
            set { this.CurbsideInfo = WelneRo.Framework.Client.Services.Platform.Ordering.CurbsideInfoMapper.ToPlatform<CurbsideInfo>(value); }
        }
        /// <summary>Delivery information for `Delivery` orders.</summary>
        WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDispatchInfo WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryInfo.DispatchInfo
        {
            get { return this.DispatchInfo; }
            set { this.DispatchInfo = WelneRo.Framework.Client.Services.Platform.Ordering.DispatchInfoMapper.ToPlatform<DispatchInfo>(value); }
        }

        /// <summary>
        /// Initializes a new instance of the DeliveryInfo class.
        /// </summary>
        public DeliveryInfo() { }

        /// <summary>
        /// Initializes a new instance of the DeliveryInfo class.
        /// </summary>
        /// <param name="deliveryMode">
        /// The mode by which fulfillment will occur. Examples include
        /// `Pickup`, `Delivery`, `CurbsidePickup`, `Curbside`, `DriveThru`,
        /// etc.
        /// </param>
        /// <param name="curbsideInfo">
        /// Gets or sets curbside information when `deliveryMode` is
        /// `Curbside`.
        /// </param>
        /// <param name="dispatchInfo">
        /// Delivery information for `Delivery` orders.
        /// </param>
        public DeliveryInfo(string deliveryMode = default(string), CurbsideInfo curbsideInfo = default(CurbsideInfo), DispatchInfo dispatchInfo = default(DispatchInfo))
        {
            this.DeliveryMode = deliveryMode;
            this.CurbsideInfo = curbsideInfo;
            this.DispatchInfo = dispatchInfo;
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Nested objects are optional at this level: an absent CurbsideInfo or DispatchInfo
            // passes, and only the ones that are present get validated. DeliveryMode is never
            // checked against the nested data.
            if (CurbsideInfo != null)
            {
                CurbsideInfo.Validate();
            }
            if (DispatchInfo != null)
            {
                DispatchInfo.Validate();
            }
        }
    }

    /// <summary>The discount information.</summary>
    public class Discount : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDiscount
    {
        /// <summary>Initializes a new instance of the Discount class.</summary>
        public Discount() { }

        /// <summary>Initializes a new instance of the Discount class.</summary>
        /// <param name="amount">Discount amount.</param>
        /// <param name="description">Description of the discount.</param>
        public Discount(double amount = default(double), string description = default(string))
        {
            // Amount is a double, so summing many discounts can pick up binary rounding error.
            Amount = amount;
            Description = description;
        }

        /// <summary>Discount amount.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>Description of the discount.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }

    /// <summary>
    /// Contains information about delivery, either for first-party dispatching or third-party
    /// dispatching.
    /// </summary>
    public class DispatchInfo : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDispatchInfo
    {
        /// <summary>Address to receive the order when delivery, `null` otherwise.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "deliveryAddress")]
        public DeliveryAddress DeliveryAddress { get; set; }
        /// <summary>Address to receive the order when delivery, `null` otherwise.</summary>
        WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryAddress WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDispatchInfo.DeliveryAddress
        {
            get { return this.DeliveryAddress; }
            // The interface setter converts to the concrete DeliveryAddress so the Validate
            // cascade below can call its Validate method.
            set { this.DeliveryAddress = WelneRo.Framework.Client.Services.Platform.Ordering.Models.DeliveryAddressMapper.ToPlatform<DeliveryAddress>(value); }
        }

        /// <summary>
        /// Initializes a new instance of the DispatchInfo class.
        /// </summary>
        public DispatchInfo() { }

        /// <summary>
        /// Initializes a new instance of the DispatchInfo class.
        /// </summary>
        /// <param name="deliveryAddress">
        /// Address to receive the order when delivery, `null` otherwise.
        /// </param>
        public DispatchInfo(DeliveryAddress deliveryAddress)
        {
            this.DeliveryAddress = deliveryAddress;
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A dispatch without an address is invalid even though the constructor and setter
            // accept null, so callers must run Validate before sending.
            if (DeliveryAddress == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "DeliveryAddress");
            }
            if (DeliveryAddress != null)
            {
                // Validation cascades into the address, so any rule DeliveryAddress enforces also
                // fails the whole dispatch.
                DeliveryAddress.Validate();
            }
        }
    }

    /// <summary>The distance matrix DTO.</summary>
    public class DistanceMatrix : WelneRo.Framework.Client.Services.Platform.Locations.IDistanceMatrix
    {
        /// <summary>
        /// Initializes a new instance of the DistanceMatrix class.
        /// </summary>
        public DistanceMatrix() { }

        /// <summary>
        /// Initializes a new instance of the DistanceMatrix class.
        /// </summary>
        public DistanceMatrix(System.Collections.Generic.IList<Row> rows = default(System.Collections.Generic.IList<Row>))
        {
            Rows = rows;
        }

        /// <summary>Result from the request</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "rows")]
        public System.Collections.Generic.IList<Row> Rows { get; set; }
        /// <summary>Result from the request</summary>
        System.Collections.Generic.IList<WelneRo.Framework.Client.Services.Platform.Locations.IRow> WelneRo.Framework.Client.Services.Platform.Locations.IDistanceMatrix.Rows
        {
            // Hands out a new list, so adding or removing items on it leaves Rows untouched. Rows
            // must be non-null here, because the List constructor throws ArgumentNullException on
            // null.
            get { return new System.Collections.Generic.List<WelneRo.Framework.Client.Services.Platform.Locations.IRow>(this.Rows); }
            // Each incoming row goes through the mapper so Rows only ever holds the concrete Row
            // type; a null input list stays null instead of becoming an empty list.
            set { this.Rows = value == null ? null : value.Select((WelneRo.Framework.Client.Services.Platform.Locations.IRow valueTmp) => WelneRo.Framework.Client.Services.Platform.Locations.RowMapper.ToPlatform<Row>(valueTmp)).ToList(); }
        }
    }

    /// <summary>The element DTO</summary>
    public class Element : WelneRo.Framework.Client.Services.Platform.Locations.IElement
    {
        /// <summary>Initializes a new instance of the Element class.</summary>
        public Element() { }

        /// <summary>Initializes a new instance of the Element class.</summary>
        /// <param name="distance">Distance</param>
        /// <param name="duration">duration</param>
        public Element(Int64TextValue distance = default(Int64TextValue), Int64TextValue duration = default(Int64TextValue))
        {
            Distance = distance;
            Duration = duration;
        }

        /// <summary>Distance</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public Int64TextValue Distance { get; set; }

        /// <summary>duration</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "duration")]
        public Int64TextValue Duration { get; set; }
        /// <summary>Distance</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.IInt64TextValue WelneRo.Framework.Client.Services.Platform.Locations.IElement.Distance
        {
            get { return this.Distance; }
            // Distance and Duration are stored as the concrete Int64TextValue; the getters return
            // the same instances, so changes made through the interface show up on the class.
            set { this.Distance = WelneRo.Framework.Client.Services.Platform.Locations.Int64TextValueMapper.ToPlatform<Int64TextValue>(value); }
        }
        /// <summary>duration</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.IInt64TextValue WelneRo.Framework.Client.Services.Platform.Locations.IElement.Duration
        {
            get { return this.Duration; }
            set { this.Duration = WelneRo.Framework.Client.Services.Platform.Locations.Int64TextValueMapper.ToPlatform<Int64TextValue>(value); }
        }
    }

    /// <summary>
    /// Favourite product as stored for a user. It nests child products of the same type, so a tree
    /// of any depth round-trips through JSON.
    /// </summary>
    public class FavoriteProduct : WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct
    {
        /// <summary>Product Id.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>Product name</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>Size.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "size")]
        public FavoriteProductSize Size { get; set; }

        /// <summary>Images of the product</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        /// <summary>Availability.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }

        /// <summary>Modifiers on the product</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "modifiers")]
        public System.Collections.Generic.IList<FavoriteProductModifier> Modifiers { get; set; }

        /// <summary>Childs products.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "childProducts")]
        public System.Collections.Generic.IList<FavoriteProduct> ChildProducts { get; set; }
        /// <summary>Size.</summary>
        WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProductSize WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct.Size
        {
            get { return this.Size; }
            // Interface setters for Size, Images and Availability convert to the concrete types
            // declared for JSON.
            set { this.Size = WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.FavoriteProductSizeMapper.ToPlatform<FavoriteProductSize>(value); }
        }
        /// <summary>Images of the product</summary>
        WelneRo.Framework.Client.Services.Platform.IImages WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct.Images
        {
            get { return this.Images; }
            set { this.Images = WelneRo.Framework.Client.Services.Platform.ImagesMapper.ToPlatform<Images>(value); }
        }
        /// <summary>Availability.</summary>
        WelneRo.Framework.Client.Services.Platform.Menu.IAvailability WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct.Availability
        {
            get { return this.Availability; }
            set { this.Availability = WelneRo.Framework.Client.Services.Platform.Menu.AvailabilityMapper.ToPlatform<Availability>(value); }
        }
        /// <summary>Modifiers on the product</summary>
        System.Collections.Generic.IList<WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProductModifier> WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct.Modifiers
        {
            // Returns a copy: changes to the returned list do not reach Modifiers. A null
            // Modifiers is returned as null.
            get { return this.Modifiers == null ? null : new System.Collections.Generic.List<WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProductModifier>(this.Modifiers); }
            // A null modifier is kept as a null entry rather than dropped, so the converted list
            // has the same length and order as the input; only non-null entries reach the mapper.
            set { this.Modifiers = value == null ? null : value.Select((WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProductModifier valueTmp1) => { if (valueTmp1 == null) { return default(FavoriteProductModifier); } return WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.FavoriteProductModifiersMapper.ToPlatform<FavoriteProductModifier>(valueTmp1); }).ToList(); }
        }
        /// <summary>Childs products.</summary>
        System.Collections.Generic.IList<WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct> WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct.ChildProducts
        {
            // Copy of ChildProducts, or null if ChildProducts is null.
            get { return this.ChildProducts == null ? null : new System.Collections.Generic.List<WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct>(this.ChildProducts); }
            // As with modifiers, null children stay as null entries so positions line up with the
            // input, and non-null ones are converted to the concrete FavoriteProduct type.
            set { this.ChildProducts = value == null ? null : value.Select((WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProduct valueTmp2) => { if (valueTmp2 == null) { return default(FavoriteProduct); } return WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.FavoriteProductMapper.ToPlatform<FavoriteProduct>(valueTmp2); }).ToList(); }
        }

        /// <summary>
        /// Initializes a new instance of the FavoriteProduct class.
        /// </summary>
        public FavoriteProduct() { }

        /// <summary>
        /// Initializes a new instance of the FavoriteProduct class.
        /// </summary>
        /// <param name="productId">Product Id.</param>
        /// <param name="name">Product name</param>
        /// <param name="size">Size.</param>
        /// <param name="images">Images of the product</param>
        /// <param name="availability">Availability.</param>
        /// <param name="modifiers">
        /// Modifiers on the product
        /// </param>
        /// <param name="childProducts">Childs products.</param>
        public FavoriteProduct(string productId = default(string), string name = default(string), FavoriteProductSize size = default(FavoriteProductSize), Images images = default(Images), Availability availability = default(Availability), System.Collections.Generic.IList<FavoriteProductModifier> modifiers = default(System.Collections.Generic.IList<FavoriteProductModifier>), System.Collections.Generic.IList<FavoriteProduct> childProducts = default(System.Collections.Generic.IList<FavoriteProduct>))
        {
            ProductId = productId;
            Name = name;
            Size = size;
            Images = images;
            Availability = availability;
            Modifiers = modifiers;
            ChildProducts = childProducts;
        }
    }

    /// <summary>Favorite Product Modifier</summary>
    public class FavoriteProductModifier : WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts.IFavoriteProductModifier
    {
        /// <summary>
        /// Initializes a new instance of the FavoriteProductModifier class.
        /// </summary>
        public FavoriteProductModifier() { }

        /// <summary>
        /// Initializes a new instance of the FavoriteProductModifier class.
        /// </summary>
        /// <param name="modifierId">Modifier Id</param>
        /// <param name="quantity">Quantity</param>
        /// <param name="name">Name of the modifier</param>
        /// <param name="groupName">Group name</param>
        public FavoriteProductModifier(string modifierId = default(string), int quantity = default(int), string name = default(string), string groupName = default(string))
        {
            ModifierId = modifierId;
            Quantity = quantity;
            Name = name;
            GroupName = groupName;
        }

        /// <summary>Modifier Id</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "modifierId")]
        public string ModifierId { get; set; }

        /// <summary>Quantity</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>Name of the modifier</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>Group name</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "groupName")]
        public string GroupName { get; set; }
    }

    /// <summary>Images of the product</summary>
    public class Images : WelneRo.Framework.Client.Services.Platform.IImages
    {
        /// <summary>
        /// Initializes a new instance of the Images class.
        /// </summary>
        public Images() { }

        /// <summary>
        /// Initializes a new instance of the Images class.
        /// </summary>
        /// <param name="thumbnailUrl">Thumbnail URL.</param>
        /// <param name="heroUrl">Hero URL.</param>
        /// <param name="defaultUrl">Default URL.</param>
        public Images(string thumbnailUrl = default(string), string heroUrl = default(string), string defaultUrl = default(string))
        {
            ThumbnailUrl = thumbnailUrl;
            HeroUrl = heroUrl;
            DefaultUrl = defaultUrl;
        }

        /// <summary>Thumbnail URL.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "thumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        /// <summary>Hero URL.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "heroUrl")]
        public string HeroUrl { get; set; }

        /// <summary>Default URL.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "defaultUrl")]
        public string DefaultUrl { get; set; }
    }

    /// <summary>A numeric value together with its text representation.</summary>
    public class Int64TextValue : WelneRo.Framework.Client.Services.Platform.Locations.IInt64TextValue
    {
        /// <summary>
        /// Initializes a new instance of the Int64TextValue class.
        /// </summary>
        public Int64TextValue() { }

        /// <summary>
        /// Initializes a new instance of the Int64TextValue class.
        /// </summary>
        /// <param name="text">the representation of the value sent</param>
        /// <param name="value">the numeric value</param>
        public Int64TextValue(string text = default(string), long value = default(long))
        {
            // Text and Value are independent; nothing keeps the text in step with the number.
            Text = text;
            Value = value;
        }

        /// <summary>the representation of the value sent</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>the numeric value</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "value")]
        public long Value { get; set; }
    }

    /// <summary>The first-class map label.</summary>
    public class Label : WelneRo.Framework.Client.Services.Platform.Menu.ILabel
    {
        /// <summary>
        /// Initializes a new instance of the Label class.
        /// </summary>
        public Label() { }

        /// <summary>
        /// Initializes a new instance of the Label class.
        /// </summary>
        public Label(string key = default(string), string text = default(string), string colorHex = default(string))
        {
            Key = key;
            Text = text;
            ColorHex = colorHex;
        }

        /// <summary>
        /// Gets or sets the key in this `key`-`value` pair (used for serialization).
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets label text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the hexadecimal representation of this label's color.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "colorHex")]
        public string ColorHex { get; set; }
    }

    /// <summary>
    /// Store location. Distance is nullable and stays null when the location did not come from a
    /// distance search.
    /// </summary>
    public class Location : WelneRo.Framework.Client.Services.Platform.Locations.ILocation
    {
        /// <summary>Location Info</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationInfo")]
        public LocationInfo LocationInfo { get; set; }

        /// <summary>Location amenities</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationAmenities")]
        public LocationAmenities LocationAmenities { get; set; }

        /// <summary>Description of the location</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>Tags for the location</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "tags")]
        public System.Collections.Generic.IList<string> Tags { get; set; }

        /// <summary>Custom fields for the location.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "customFields")]
        public System.Collections.Generic.IList<CustomField> CustomFields { get; set; }

        /// <summary>Status of the location.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>Distance from searching.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }

        /// <summary>Supports online ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportOnlineOrdering")]
        public bool SupportOnlineOrdering { get; set; }
        /// <summary>Location Info</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ILocationInfo WelneRo.Framework.Client.Services.Platform.Locations.ILocation.LocationInfo
        {
            get { return this.LocationInfo; }
            // LocationInfo and LocationAmenities set through the interface are converted to the
            // concrete types; the getters hand back the stored instances themselves.
            set { this.LocationInfo = WelneRo.Framework.Client.Services.Platform.Locations.LocationInfoMapper.ToPlatform<LocationInfo>(value); }
        }
        /// <summary>Location amenities</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ILocationAmenities WelneRo.Framework.Client.Services.Platform.Locations.ILocation.LocationAmenities
        {
            get { return this.LocationAmenities; }
            set { this.LocationAmenities = WelneRo.Framework.Client.Services.Platform.Locations.LocationAmenitiesMapper.ToPlatform<LocationAmenities>(value); }
        }
        /// <summary>Custom fields for the location.</summary>
        System.Collections.Generic.IList<WelneRo.Framework.Client.Services.Platform.Locations.ICustomField> WelneRo.Framework.Client.Services.Platform.Locations.ILocation.CustomFields
        {
            // Copy of CustomFields, or null if CustomFields is null.
            get { return this.CustomFields == null ? null : new System.Collections.Generic.List<WelneRo.Framework.Client.Services.Platform.Locations.ICustomField>(this.CustomFields); }
            // Unlike the favourite-product setters, null elements are passed straight to the
            // mapper here rather than kept as null entries.
            set { this.CustomFields = value == null ? null : value.Select((WelneRo.Framework.Client.Services.Platform.Locations.ICustomField valueTmp3) => WelneRo.Framework.Client.Services.Platform.Locations.CustomFieldMapper.ToPlatform<CustomField>(valueTmp3)).ToList(); }
        }

        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        public Location() { }

        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        /// <param name="locationInfo">Location Info</param>
        /// <param name="locationAmenities">Location amenities</param>
        /// <param name="description">Description of the location</param>
        /// <param name="tags">Tags for the location</param>
        /// <param name="customFields">Custom fields for the location.</param>
        /// <param name="status">Status of the location.</param>
        /// <param name="distance">Distance from searching.</param>
        /// <param name="supportOnlineOrdering">Supports online ordering.</param>
        public Location(LocationInfo locationInfo = default(LocationInfo), LocationAmenities locationAmenities = default(LocationAmenities), string description = default(string), System.Collections.Generic.IList<string> tags = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<CustomField> customFields = default(System.Collections.Generic.IList<CustomField>), string status = default(string), double? distance = default(double?), bool supportOnlineOrdering = default(bool))
        {
            LocationInfo = locationInfo;
            LocationAmenities = locationAmenities;
            Description = description;
            Tags = tags;
            CustomFields = customFields;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
        }
    }

    /// <summary>The amenities of the location.</summary>
    public class LocationAmenities : WelneRo.Framework.Client.Services.Platform.Locations.ILocationAmenities
    {
        /// <summary>Initializes a new instance of the LocationAmenities class.</summary>
        public LocationAmenities() { }

        /// <summary>Initializes a new instance of the LocationAmenities class.</summary>
        /// <param name="advanceOnly">Advance only ordering.</param>
        /// <param name="advanceOrderDays">Advance order days.</param>
        /// <param name="supportsCoupons">Supports coupons.</param>
        /// <param name="supportsLoyalty">Supports loyalty.</param>
        /// <param name="supportedCardTypes">Supported card types.</param>
        /// <param name="supportsSpecialInstructions">Supports special instructions.</param>
        /// <param name="specialInstructionsMaxLength">
        /// Special instructions max length
        /// </param>
        /// <param name="supportsGuestOrdering">Supports guest ordering.</param>
        /// <param name="requiresPhoneNumber">Requires phone number.</param>
        /// <param name="supportsOnlineOrdering">Supports online ordering.</param>
        /// <param name="supportsSplitPayments">Supports split payments.</param>
        /// <param name="isAvailable">Location is available.</param>
        /// <param name="supportsGroupOrders">Supports group orders.</param>
        /// <param name="supportsBasketTransfers">Support basket transfers.</param>
        /// <param name="acceptsOrdersUntilClosing">
        /// Accepts orders till closing.
        /// </param>
        /// <param name="acceptsOrdersBeforeOpening">
        /// Accepts orders before opening.
        /// </param>
        public LocationAmenities(bool advanceOnly = default(bool), int advanceOrderDays = default(int), bool supportsCoupons = default(bool), bool supportsLoyalty = default(bool), System.Collections.Generic.IList<string> supportedCardTypes = default(System.Collections.Generic.IList<string>), bool supportsSpecialInstructions = default(bool), int specialInstructionsMaxLength = default(int), bool supportsGuestOrdering = default(bool), bool requiresPhoneNumber = default(bool), bool supportsOnlineOrdering = default(bool), bool supportsSplitPayments = default(bool), bool isAvailable = default(bool), bool supportsGroupOrders = default(bool), bool supportsBasketTransfers = default(bool), bool acceptsOrdersUntilClosing = default(bool), bool acceptsOrdersBeforeOpening = default(bool))
        {
            AdvanceOnly = advanceOnly;
            AdvanceOrderDays = advanceOrderDays;
            SupportsCoupons = supportsCoupons;
            SupportsLoyalty = supportsLoyalty;
            SupportedCardTypes = supportedCardTypes;
            SupportsSpecialInstructions = supportsSpecialInstructions;
            SpecialInstructionsMaxLength = specialInstructionsMaxLength;
            SupportsGuestOrdering = supportsGuestOrdering;
            RequiresPhoneNumber = requiresPhoneNumber;
            SupportsOnlineOrdering = supportsOnlineOrdering;
            SupportsSplitPayments = supportsSplitPayments;
            IsAvailable = isAvailable;
            SupportsGroupOrders = supportsGroupOrders;
            SupportsBasketTransfers = supportsBasketTransfers;
            AcceptsOrdersUntilClosing = acceptsOrdersUntilClosing;
            AcceptsOrdersBeforeOpening = acceptsOrdersBeforeOpening;
        }

        /// <summary>Advance only ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "advanceOnly")]
        public bool AdvanceOnly { get; set; }

        /// <summary>Advance order days.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "advanceOrderDays")]
        public int AdvanceOrderDays { get; set; }

        /// <summary>Supports coupons.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsCoupons")]
        public bool SupportsCoupons { get; set; }

        /// <summary>Supports loyalty.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsLoyalty")]
        public bool SupportsLoyalty { get; set; }

        /// <summary>Supported card types.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportedCardTypes")]
        public System.Collections.Generic.IList<string> SupportedCardTypes { get; set; }

        /// <summary>Supports special instructions.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsSpecialInstructions")]
        public bool SupportsSpecialInstructions { get; set; }

        /// <summary>Special instructions max length</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "specialInstructionsMaxLength")]
        public int SpecialInstructionsMaxLength { get; set; }

        /// <summary>Supports guest ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsGuestOrdering")]
        public bool SupportsGuestOrdering { get; set; }

        /// <summary>Requires phone number.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "requiresPhoneNumber")]
        public bool RequiresPhoneNumber { get; set; }

        /// <summary>Supports online ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsOnlineOrdering")]
        public bool SupportsOnlineOrdering { get; set; }

        /// <summary>Supports split payments.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsSplitPayments")]
        public bool SupportsSplitPayments { get; set; }

        /// <summary>Location is available.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "isAvailable")]
        public bool IsAvailable { get; set; }

        /// <summary>Supports group orders.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsGroupOrders")]
        public bool SupportsGroupOrders { get; set; }

        /// <summary>Support basket transfers.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsBasketTransfers")]
        public bool SupportsBasketTransfers { get; set; }

        /// <summary>Accepts orders till closing.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "acceptsOrdersUntilClosing")]
        public bool AcceptsOrdersUntilClosing { get; set; }

        /// <summary>Accepts orders before opening.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "acceptsOrdersBeforeOpening")]
        public bool AcceptsOrdersBeforeOpening { get; set; }
    }

    /// <summary>
    /// Search for delivery locations. Street address, city and zip code are required by Validate,
    /// while the coordinate, radius and time are optional.
    /// </summary>
    public class LocationDeliveryAddressSearchParams : WelneRo.Framework.Client.Services.Platform.Delivery.ILocationDeliveryAddressSearchParams
    {
        /// <summary>Street address to search for delivery locations near.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "streetAddress")]
        public string StreetAddress { get; set; }

        /// <summary>City to search for delivery locations near.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>Zip code to search for delivery locations near.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }
        /// <summary>
        /// Initializes a new instance of the LocationDeliveryAddressSearchParams class.
        /// </summary>
        public LocationDeliveryAddressSearchParams() { }

        /// <summary>
        /// Initializes a new instance of the LocationDeliveryAddressSearchParams class.
        /// </summary>
        /// <param name="streetAddress">
        /// Street address to search for delivery locations near.
        /// </param>
        /// <param name="city">
        /// City to search for delivery locations near.
        /// </param>
        /// <param name="zipCode">
        /// Zip code to search for delivery locations near.
        /// </param>
        /// <param name="addressCoordinate">
        /// Coordinates to search for delivery locations near.  This is typically only
        /// used for querying by current location in cases where we do not have a known
        /// address.
        /// </param>
        /// <param name="radius">
        /// Radius in miles or kilometers depending on the value passed to `UnitMode`.
        /// </param>
        /// <param name="unitMode">
        /// Unit mode.  Supported values are `miles` and `kilometers`.
        /// </param>
        /// <param name="timeWantedUtc">Time wanted (UTC).</param>
        /// <param name="page">Page</param>
        /// <param name="pageSize">Page size</param>
        public LocationDeliveryAddressSearchParams(string streetAddress, string city, string zipCode, Coordinate addressCoordinate = default(Coordinate), long? radius = default(long?), string unitMode = default(string), System.DateTime? timeWantedUtc = default(System.DateTime?), int page = default(int), int pageSize = default(int))
        {
            // The constructor accepts null for the three address strings; nothing is checked until
            // Validate runs. Page and PageSize default to 0 when omitted.
            AddressCoordinate = addressCoordinate;
            Radius = radius;
            UnitMode = unitMode;
            TimeWantedUtc = timeWantedUtc;
            StreetAddress = streetAddress;
            City = city;
            ZipCode = zipCode;
            Page = page;
            PageSize = pageSize;
        }

        /// <summary>Coordinates to search for delivery locations near.  This is typically only used for querying by current location in cases where we do not have a known address.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "addressCoordinate")]
        public Coordinate AddressCoordinate { get; set; }

        /// <summary>Radius in miles or kilometers depending on the value passed to `UnitMode`.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "radius")]
        public long? Radius { get; set; }

        /// <summary>Unit mode.  Supported values are `miles` and `kilometers`.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        /// <summary>Time wanted (UTC).</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "timeWantedUtc")]
        public System.DateTime? TimeWantedUtc { get; set; }

        /// <summary>Page</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        /// <summary>Page size</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }
        /// <summary>Coordinates to search for delivery locations near.  This is typically only used for querying by current location in cases where we do not have a known address.</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ICoordinate WelneRo.Framework.Client.Services.Platform.Delivery.ILocationDeliveryAddressSearchParams.AddressCoordinate
        {
            get { return this.AddressCoordinate; }
            // Values set through the interface are converted to the concrete Coordinate, so
            // AddressCoordinate always holds that type or whatever the mapper returns for null.
            set { this.AddressCoordinate = WelneRo.Framework.Client.Services.Platform.Locations.CoordinateMapper.ToPlatform<Coordinate>(value); }
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected; an empty or blank string passes. The checks run in order, so
            // with several nulls the exception names StreetAddress first.
            if (StreetAddress == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "StreetAddress");
            }
            if (City == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "City");
            }
            if (ZipCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "ZipCode");
            }
        }
    }
}
