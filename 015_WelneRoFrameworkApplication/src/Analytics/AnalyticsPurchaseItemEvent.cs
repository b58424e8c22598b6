/*
 * Describes one purchased line as an analytics event. Its properties read and write fixed
 * parameter keys such as item_id, quantity and price. The private constructor checks the required
 * strings and stores every field, and the two factories fix the event name, brand and currency.
 * CreateProductItem is for a plain product and passes an empty combo name; CreateComboItem is for
 * a combo component, uses the literal Combo as its category and takes the combo name from the
 * caller. Getters cast the stored object back, so each key must hold the expected type.
 */
using System;
using WelneRo.Framework.Localization;
using FlexiMvvm;

namespace WelneRo.Framework.Application.Analytics
{
    public class AnalyticsPurchaseItemEvent : AnalyticsEvent
    {
        /// <summary>
        /// Throws ArgumentNullException for a null event name, id, name, category, brand or
        /// currency, and ArgumentException when one of them is empty; the IsNullOrEmpty checks can
        /// only catch empty strings, since null has already thrown. Combo name and variant are not
        /// checked here and go through SelfOrEmpty. Quantity and price are not range checked, so
        /// zero or negative values are stored as given.
        /// </summary>
        private AnalyticsPurchaseItemEvent(
            string eventName,
            string id,
            string name,
            int quantity,
            string categoryName,
            string comboName,
            string variant,
            double price,
            string brand,
            string currency ) : base( eventName )
        {
            if( eventName == null )
            {
                throw new ArgumentNullException( nameof(eventName) );
            }

            if( string.IsNullOrEmpty( eventName ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(eventName) );
            }

            if( id == null )
            {
                throw new ArgumentNullException( nameof(id) );
            }

            if( string.IsNullOrEmpty( id ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(id) );
            }

            if( name == null )
            {
                throw new ArgumentNullException( nameof(name) );
            }

            if( string.IsNullOrEmpty( name ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(name) );
            }
            
            if( categoryName == null )
            {
                throw new ArgumentNullException( nameof(categoryName) );
            }

            if( string.IsNullOrEmpty( categoryName ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(categoryName) );
            }

            if( brand == null )
            {
                throw new ArgumentNullException( nameof(brand) );
            }

            if( string.IsNullOrEmpty( brand ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(brand) );
            }
            
            if( currency == null )
            {
                throw new ArgumentNullException( nameof(currency) );
            }

            if( string.IsNullOrEmpty( currency ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(currency) );
            }

            // Each assignment writes through a private setter into Params, so these keys are the
            // ones the getters later read back.
            Id = id;
            Name = name;
            Quantity = quantity;
            CategoryName = categoryName;
            // CreateProductItem passes string.Empty here, and CreateComboItem passes the parent's
            // combo name.
            ComboName = comboName.SelfOrEmpty();
            Variant = variant.SelfOrEmpty();
            Price = price;
            Brand = brand;
            Currency = currency;
        }
        
        /// <summary>
        /// Item’s identifier. It is preferrable that retailers keep this unique for reporting purposes.
        /// </summary>
        public string Id
        {
            get => (string) GetParam( "item_id" ).NotNull();
            private set => SetParam( "item_id", value );
        }
        
        /// <summary>
        /// Item’s name.
        /// </summary>
        public string Name
        {
            get => (string) GetParam( "item_name" ).NotNull();
            private set => SetParam( "item_name", value );
        }
        
        /// <summary>
        /// Item’s quantity.
        /// </summary>
        public int Quantity
        {
            // Quantity is stored as a boxed int, and unboxing needs the exact type, so a long or
            // double stored under quantity would make this cast throw InvalidCastException.
            get => (int) GetParam( "quantity" ).NotNull();
            private set => SetParam( "quantity", value );
        }
        
        /// <summary>
        /// The value is the category of the item as defined in the OLO Menu. Ex: Breakfast, Coffee, Latte, etc
        /// </summary>
        public string CategoryName
        {
            // For combo components this holds the literal Combo rather than a menu category.
            get => (string) GetParam( "item_category" ).NotNull();
            private set => SetParam( "item_category", value );
        }
        
        /// <summary>
        /// Item’s variant (Optional) or Size/Flavor
        /// </summary>
        public string Variant
        {
            get => (string) GetParam( "item_variant" ).NotNull();
            private set => SetParam( "item_variant", value );
        }
        
        /// <summary>
        /// Item’s sub-category (Optional)
        /// </summary>
        public string ComboName
        {
            // Empty for items from CreateProductItem; the non-empty combo name for items from
            // CreateComboItem.
            get => (string) GetParam( "combo_name" ).NotNull();
            private set => SetParam( "combo_name", value );
        }
        
        /// <summary>
        /// Brand name of Item’s.
        /// </summary>
        public string Brand
        {
            get => (string) GetParam( "item_brand" ).NotNull();
            private set => SetParam( "item_brand", value );
        }

        /// <summary>
        /// Item’s price.
        /// </summary>
        public double Price
        {
            // Price is stored as a boxed double, so an int written under price would fail to unbox
            // here.
            get => (double) GetParam( "price" ).NotNull();
            private set => SetParam( "price", value );
        }
        
        /// <summary>
        /// Currency values are defined using 4217 currency codes.
        /// </summary>
        public string Currency
        {
            get => (string) GetParam( "currency" ).NotNull();
            private set => SetParam( "currency", value );
        }

        /// <summary>
        /// Checks name and category itself and leaves the id check to the constructor. It passes an
        /// empty combo name, Strings.BrandName as the brand and USD as the currency; an empty brand
        /// name would make the constructor throw. Example: id 12, name Latte, quantity 2, category
        /// Coffee, variant Large and price 8.5 give an event named purchase_item with item_category
        /// Coffee, an empty combo_name and price 8.5.
        /// </summary>
        public static AnalyticsPurchaseItemEvent CreateProductItem(
            string id,
            string name,
            int quantity,
            string categoryName,
            string variant,
            double price )
        {
            if( name == null )
            {
                throw new ArgumentNullException( nameof(name) );
            }

            if( string.IsNullOrEmpty( name ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(name) );
            }
            
            if( categoryName == null )
            {
                throw new ArgumentNullException( nameof(categoryName) );
            }

            if( string.IsNullOrEmpty( categoryName ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(categoryName) );
            }
            
            return new AnalyticsPurchaseItemEvent(
                "purchase_item",
                id,
                name,
                quantity,
                categoryName,
                string.Empty,
                variant,
                price,
                Strings.BrandName,
                "USD" );
        }

        /// <summary>
        /// The constructor would accept an empty combo name, so this factory checks null and empty
        /// itself to make the combo name required. The category is always the literal Combo, and
        /// the brand and currency are the same as for product items.
        /// </summary>
        public static AnalyticsPurchaseItemEvent CreateComboItem(
            string id,
            string name,
            int quantity,
            string comboName,
            string variant,
            double price )
        {
            if( name == null )
            {
                throw new ArgumentNullException( nameof(name) );
            }

            if( string.IsNullOrEmpty( name ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(name) );
            }
            
            if( comboName == null )
            {
                throw new ArgumentNullException( nameof(comboName) );
            }

            if( string.IsNullOrEmpty( comboName ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(comboName) );
            }

            return new AnalyticsPurchaseItemEvent(
                "purchase_item",
                id,
                name,
                quantity,
                "Combo",
                comboName,
                variant,
                price,
                Strings.BrandName,
                "USD" );
        }
    }
}
