/*
 * Exposes rewards, offers and checkout text as static string properties on the partial Strings
 * class, each reading the resource whose key is the property's own name. Every getter calls
 * ResourceManager.GetString with that nameof key and the current Culture on each access, with no
 * caching, and passes the result through SelfOrEmpty before returning it.
 * CommonBootstrapper.Register calls Strings.WrapWithPreferredResources with a
 * RemoteConfigResourceManager built over the IoC container's IRemoteConfigReadOnlyStorage.
 * Whatever manager Strings.ResourceManager returns at read time answers each lookup. The
 * properties keep no state of their own beyond ResourceManager and Culture.
 */
using FlexiMvvm;
using WelneRo.Framework.Localization;

namespace WelneRo.ZalnoRel.Common.Resources {
  public partial class Strings {

    #region Strings

    /// <summary>
    /// The key is built with nameof, so it is exactly the identifier as written: reading this
    /// property looks up "Accessibility_Rewards_Submit_Receipt_QR_Code", and renaming the property
    /// renames the key, which must then match an entry in the resource data.
    /// </summary>
    public static string Accessibility_Rewards_Submit_Receipt_QR_Code {
      get => ResourceManager.GetString(nameof(Accessibility_Rewards_Submit_Receipt_QR_Code), Culture).SelfOrEmpty();
    }

    public static string Accessibility_Rewards_Submit_Receipt_Button {
      get => ResourceManager.GetString(nameof(Accessibility_Rewards_Submit_Receipt_Button), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// The Accessibility_Receipt_Barcode_ entries form one group of five keys (Close, Title,
    /// BarcodeField, CameraButton, GetPointsButton); each is a separate lookup, so adding another
    /// means adding both a property here and a resource entry with the same name.
    /// </summary>
    public static string Accessibility_Receipt_Barcode_Close {
      get => ResourceManager.GetString(nameof(Accessibility_Receipt_Barcode_Close), Culture).SelfOrEmpty();
    }

    public static string Accessibility_Receipt_Barcode_Title {
      get => ResourceManager.GetString(nameof(Accessibility_Receipt_Barcode_Title), Culture).SelfOrEmpty();
    }
    public static string Accessibility_Receipt_Barcode_BarcodeField {
      get => ResourceManager.GetString(nameof(Accessibility_Receipt_Barcode_BarcodeField), Culture).SelfOrEmpty();
    }
    public static string Accessibility_Receipt_Barcode_CameraButton {
      get => ResourceManager.GetString(nameof(Accessibility_Receipt_Barcode_CameraButton), Culture).SelfOrEmpty();
    }

    public static string Accessibility_Receipt_Barcode_GetPointsButton {
      get => ResourceManager.GetString(nameof(Accessibility_Receipt_Barcode_GetPointsButton), Culture).SelfOrEmpty();
    }
    /// <summary>
    /// Culture is read on every call rather than captured, so after Culture changes, the next read
    /// of My_Offers_Header_Text returns the text for the new culture without any refresh step.
    /// </summary>
    public static string My_Offers_Header_Text {
      get => ResourceManager.GetString(nameof(My_Offers_Header_Text), Culture).SelfOrEmpty();
    }

    public static string My_Offers_Available_Text {
      get => ResourceManager.GetString(nameof(My_Offers_Available_Text), Culture).SelfOrEmpty();
    }

    public static string My_Offers_Expiring_Text {
      get => ResourceManager.GetString(nameof(My_Offers_Expiring_Text), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Header and description texts come in pairs with distinct keys; the description properties
    /// use the suffix Desription, and the resource entry must carry that same spelling because the
    /// key is the property name.
    /// </summary>
    public static string Rewards_Spend_And_Earn_Header_Text {
      get => ResourceManager.GetString(nameof(Rewards_Spend_And_Earn_Header_Text), Culture).SelfOrEmpty();
    }

    public static string Rewards_Spend_And_Earn_Desription {
      get => ResourceManager.GetString(nameof(Rewards_Spend_And_Earn_Desription), Culture).SelfOrEmpty();
    }

    public static string Rewards_Howto_Get_Points_Header_Text {
      get => ResourceManager.GetString(nameof(Rewards_Howto_Get_Points_Header_Text), Culture).SelfOrEmpty();
    }

    public static string Rewards_Howto_Get_Points_Desription {
      get => ResourceManager.GetString(nameof(Rewards_Howto_Get_Points_Desription), Culture).SelfOrEmpty();
    }

    public static string Rewards_Watch_For_Exclusives_Header_Text {
      get => ResourceManager.GetString(nameof(Rewards_Watch_For_Exclusives_Header_Text), Culture).SelfOrEmpty();
    }

    public static string Rewards_Watch_For_Exclusives_Desription {
      get => ResourceManager.GetString(nameof(Rewards_Watch_For_Exclusives_Desription), Culture).SelfOrEmpty();
    }

    public static string Rewards_Make_The_Most_Points_Header_Text {
      get => ResourceManager.GetString(nameof(Rewards_Make_The_Most_Points_Header_Text), Culture).SelfOrEmpty();
    }

    public static string Rewards_Make_The_Most_Points_Desription {
      get => ResourceManager.GetString(nameof(Rewards_Make_The_Most_Points_Desription), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Member and Gold member descriptions are two separate keys; nothing in this class chooses
    /// between them, so that choice lies with the caller.
    /// </summary>
    public static string Rewards_Member_Points_Desription {
      get => ResourceManager.GetString(nameof(Rewards_Member_Points_Desription), Culture).SelfOrEmpty();
    }

    public static string Rewards_Gold_Member_Points_Desription {
      get => ResourceManager.GetString(nameof(Rewards_Gold_Member_Points_Desription), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Reward_Show_More_Offers and Show_All_Rewards differ in prefix and wording; each property
    /// maps to one key only, with no fallback from one name to another when an entry is absent.
    /// </summary>
    public static string Reward_Show_More_Offers {
      get => ResourceManager.GetString(nameof(Reward_Show_More_Offers), Culture).SelfOrEmpty();
    }

    public static string Reward_Show_Less_Offers {
      get => ResourceManager.GetString(nameof(Reward_Show_Less_Offers), Culture).SelfOrEmpty();
    }

    public static string Show_All_Rewards {
      get => ResourceManager.GetString(nameof(Show_All_Rewards), Culture).SelfOrEmpty();
    }

    public static string Show_Less_Rewards {
      get => ResourceManager.GetString(nameof(Show_Less_Rewards), Culture).SelfOrEmpty();
    }

    public static string Rewards_Keep_Your_Account_Active {
      get => ResourceManager.GetString(nameof(Rewards_Keep_Your_Account_Active), Culture).SelfOrEmpty();
    }

    public static string Rewards_And_History {
      get => ResourceManager.GetString(nameof(Rewards_And_History), Culture).SelfOrEmpty();
    }

    public static string Terms_And_Conditions {
      get => ResourceManager.GetString(nameof(Terms_And_Conditions), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Expires_Date_Text is returned as stored; any date has to be inserted by the caller, since
    /// this getter takes no arguments and does no formatting.
    /// </summary>
    public static string Expires_Date_Text {
      get => ResourceManager.GetString(nameof(Expires_Date_Text), Culture).SelfOrEmpty();

    }

    public static string My_Offers_No_Offer {
      get => ResourceManager.GetString(nameof(My_Offers_No_Offer), Culture).SelfOrEmpty();

    }

    public static string Rewards_Title {
      get => ResourceManager.GetString(nameof(Rewards_Title), Culture).SelfOrEmpty();

    }

    /// <summary>
    /// Checkout strings use the Order_Checkout_ prefix and are separate from the Rewards_ and
    /// My_Offers_ keys above even where the wording could overlap, so Order_Checkout_My_Offers and
    /// My_Offers_Header_Text can be given different texts.
    /// </summary>
    public static string Order_Checkout_My_Rewards {
      get => ResourceManager.GetString(nameof(Order_Checkout_My_Rewards), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_My_Offers {
      get => ResourceManager.GetString(nameof(Order_Checkout_My_Offers), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Rewards_And_Offers {
      get => ResourceManager.GetString(nameof(Order_Checkout_Rewards_And_Offers), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Rewards_And_Offers_Restriction {
      get => ResourceManager.GetString(nameof(Order_Checkout_Rewards_And_Offers_Restriction), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Loading {
      get => ResourceManager.GetString(nameof(Order_Checkout_Loading), Culture).SelfOrEmpty();
    }
    /// <summary>
    /// Order_Checkout_Offer_ShowMore, Order_Checkout_Offer_ShowFewer,
    /// Order_Checkout_Rewards_ShowAll and Order_Checkout_Rewards_ShowFewer are four distinct keys,
    /// so the offer and reward toggles can carry different captions.
    /// </summary>
    public static string Order_Checkout_Offer_Expires {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Expires), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Offer_ShowMore {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_ShowMore), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Offer_ShowFewer {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_ShowFewer), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Rewards_ShowAll {
      get => ResourceManager.GetString(nameof(Order_Checkout_Rewards_ShowAll), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Rewards_ShowFewer {
      get => ResourceManager.GetString(nameof(Order_Checkout_Rewards_ShowFewer), Culture).SelfOrEmpty();
    }
    public static string You_Earned_Points {
      get => ResourceManager.GetString(nameof(You_Earned_Points), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// The four replacement dialogs each have Title, Description, Decline and Accept keys, and word
    /// order in the name picks the set: Order_Checkout_Promo_Reward_Replacement_Title and
    /// Order_Checkout_Reward_Promo_Replacement_Title are different keys with different resource
    /// entries.
    /// </summary>
    public static string Order_Checkout_Promo_Reward_Replacement_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Reward_Replacement_Title), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Promo_Reward_Replacement_Description {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Reward_Replacement_Description), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Promo_Reward_Replacement_Decline {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Reward_Replacement_Decline), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Promo_Reward_Replacement_Accept {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Reward_Replacement_Accept), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Reward_Promo_Replacement_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Promo_Replacement_Title), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Reward_Promo_Replacement_Description {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Promo_Replacement_Description), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Reward_Promo_Replacement_Decline {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Promo_Replacement_Decline), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Reward_Promo_Replacement_Accept {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Promo_Replacement_Accept), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Promo_Offer and Offer_Promo follow the same rule as the reward pair above; a caller that
    /// swaps the two words reads the other dialog's text.
    /// </summary>
    public static string Order_Checkout_Promo_Offer_Replacement_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Offer_Replacement_Title), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Promo_Offer_Replacement_Description {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Offer_Replacement_Description), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Promo_Offer_Replacement_Decline {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Offer_Replacement_Decline), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Promo_Offer_Replacement_Accept {
      get => ResourceManager.GetString(nameof(Order_Checkout_Promo_Offer_Replacement_Accept), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Offer_Promo_Replacement_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Promo_Replacement_Title), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Offer_Promo_Replacement_Description {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Promo_Replacement_Description), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Offer_Promo_Replacement_Decline {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Promo_Replacement_Decline), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Offer_Promo_Replacement_Accept {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Promo_Replacement_Accept), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Loyalty_Guest_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Loyalty_Guest_Title), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Description1 and Description2 are separate lookups; the digit is part of the key, so
    /// Order_Checkout_Loyalty_Guest_Description1 reads only its own entry.
    /// </summary>
    public static string Order_Checkout_Loyalty_Guest_Description1 {
      get => ResourceManager.GetString(nameof(Order_Checkout_Loyalty_Guest_Description1), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Loyalty_Guest_Description2 {
      get => ResourceManager.GetString(nameof(Order_Checkout_Loyalty_Guest_Description2), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// The selection error dialogs repeat the Title, Description, Decline and Accept shape, first
    /// for rewards and then for offers, giving eight keys in this block.
    /// </summary>
    public static string Order_Checkout_Reward_Selection_Error_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Selection_Error_Title), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Reward_Selection_Error_Description {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Selection_Error_Description), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Reward_Selection_Error_Decline {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Selection_Error_Decline), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Reward_Selection_Error_Accept {
      get => ResourceManager.GetString(nameof(Order_Checkout_Reward_Selection_Error_Accept), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Offer_Selection_Error_Title {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Selection_Error_Title), Culture).SelfOrEmpty();
    }
    public static string Order_Checkout_Offer_Selection_Error_Description {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Selection_Error_Description), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Offer_Selection_Error_Decline {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Selection_Error_Decline), Culture).SelfOrEmpty();
    }

    public static string Order_Checkout_Offer_Selection_Error_Accept {
      get => ResourceManager.GetString(nameof(Order_Checkout_Offer_Selection_Error_Accept), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// The three disclaimer getters work like the rest; if a key is absent from the lookup chain
    /// behind ResourceManager, the getter returns whatever SelfOrEmpty yields for GetString's
    /// result.
    /// </summary>
    public static string Order_Checkout_Add_Ons_And_Substitutions_Disclaimer {
      get => ResourceManager.GetString(nameof(Order_Checkout_Add_Ons_And_Substitutions_Disclaimer), Culture).SelfOrEmpty();
    }

    public static string Rewards_Taxes_And_Fees_Disclaimer {
      get => ResourceManager.GetString(nameof(Rewards_Taxes_And_Fees_Disclaimer), Culture).SelfOrEmpty();
    }

    public static string Offers_Terms_And_Conditions_Disclaimer {
      get => ResourceManager.GetString(nameof(Offers_Terms_And_Conditions_Disclaimer), Culture).SelfOrEmpty();
    }

    /// <summary>
    /// Order_Fees_Details_ has three keys: Title, Continue_Button_Title and Service_Fee_Title; the
    /// button and fee captions are separate entries from the page title, so each can change without
    /// the others.
    /// </summary>
    public static string Order_Fees_Details_Title {
      get => ResourceManager.GetString(nameof(Order_Fees_Details_Title), Culture).SelfOrEmpty();
    }

    public static string Order_Fees_Details_Continue_Button_Title {
      get => ResourceManager.GetString(nameof(Order_Fees_Details_Continue_Button_Title), Culture).SelfOrEmpty();
    }

    public static string Order_Fees_Details_Service_Fee_Title {
      get => ResourceManager.GetString(nameof(Order_Fees_Details_Service_Fee_Title), Culture).SelfOrEmpty();
    }

    #endregion Strings

  }
}
