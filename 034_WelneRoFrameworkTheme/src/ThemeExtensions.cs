using System;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace WelneRo.Framework.Theme;
using Resources = Android.Content.Res.Resources;

/// <summary>
/// Every getter calls Theme.ResolveAttribute and ignores its bool result. When the attribute is
/// missing from the theme, the fresh TypedValue keeps its default Data of 0. Colours then come back
/// as fully transparent black, lengths as 0 and flags as false. No exception is raised.
/// </summary>
public static class ThemeExtensions
{
	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.primaryColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetPrimaryColor(this Resources.Theme theme)
	{
		// The null check is explicit because an extension method can be called on a null receiver.
		// Without it, the failure would surface as a Java-side error inside ResolveAttribute
		// instead of a clear ArgumentNullException.
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		// Resolving references follows a theme attribute that points at a colour resource, such as
		// @color/x, down to the final value. Without it, Data would hold the resource ID rather
		// than the ARGB colour.
		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.primaryColor, typedValue, resolveRefs);
		// Data is read as a packed ARGB int. This only holds when the attribute resolves to a
		// colour literal, not to a colour state list.
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.backgroundColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetBackgroundColor(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.backgroundColor, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.onBackgroundColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetOnBackgroundColor(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.onBackgroundColor, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.onBackgroundVariant1Color" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetOnBackgroundVariant1Color(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.onBackgroundVariant1Color, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.onBackgroundVariant2Color" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetOnBackgroundVariant2Color(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.onBackgroundVariant2Color, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.surfaceColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetSurfaceColor(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.surfaceColor, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.onSurfaceColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetOnSurfaceColor(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.onSurfaceColor, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.surfaceVariant1Color" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetSurfaceVariant1Color(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.surfaceVariant1Color, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.errorColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetErrorColor(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.errorColor, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the color of the <see cref="Resource.Attribute.successColor" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static Color GetSuccessColor(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.successColor, typedValue, resolveRefs);
		return new Color(typedValue.Data);
	}

	/// <summary>
	/// Gets the length of the <see cref="Resource.Attribute.inAppNotificationMinHeight" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static int GetInAppNotificationMinHeight(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.inAppNotificationMinHeight, typedValue, resolveRefs);
		// GetDimension converts the stored dp or sp value to pixels with the current display
		// metrics. The cast to int truncates, so 10.5 dp at density 1.5 gives 15.75 px, which
		// becomes 15. The null-forgiving operator assumes a theme always has Resources.
		return (int) typedValue.GetDimension(theme.Resources!.DisplayMetrics);
	}

	/// <summary>
	/// Gets the length of the <see cref="Resource.Attribute.inAppNotificationPreferredWidth" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static int GetInAppNotificationPreferredWidth(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.inAppNotificationPreferredWidth, typedValue, resolveRefs);
		return (int) typedValue.GetDimension(theme.Resources!.DisplayMetrics);
	}

	/// <summary>
	/// Gets the corner radius of the <see cref="Resource.Attribute.containerCardCornerRadius" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static int GetContainerCardCornerRadius(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.containerCardCornerRadius, typedValue, resolveRefs);
		return (int) typedValue.GetDimension(theme.Resources!.DisplayMetrics);
	}

	/// <summary>
	/// Gets whether the <see cref="Resource.Attribute.containerCardDropShadow" /> should be enabled.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static bool ShouldContainerCardDropShadow(this Resources.Theme theme)
	{
		// A boolean theme attribute stores true as a non-zero Data value and false as 0.
		// Convert.ToBoolean maps any non-zero int to true.
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.containerCardDropShadow, typedValue, resolveRefs);
		return Convert.ToBoolean(typedValue.Data);
	}

	/// <summary>
	/// Gets whether the <see cref="Resource.Attribute.containerCardShouldBeAlignedToBottom" /> should be true.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static bool ShouldContainerCardBeAlignedToBottom(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.containerCardShouldBeAlignedToBottom, typedValue, resolveRefs);
		return Convert.ToBoolean(typedValue.Data);
	}

	/// <summary>
	/// Gets the corner radius of the <see cref="Resource.Attribute.specialOfferCardCornerRadius" />.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static int GetSpecialOfferCardCornerRadius(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.specialOfferCardCornerRadius, typedValue, resolveRefs);
		return (int) typedValue.GetDimension(theme.Resources!.DisplayMetrics);
	}

	/// <summary>
	/// Gets whether the <see cref="Resource.Attribute.specialOfferCardDropShadow" /> should be enabled.
	/// </summary>
	/// <param name="theme">The theme.</param>
	/// <returns></returns>
	public static bool ShouldSpecialOfferCardDropShadow(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.specialOfferCardDropShadow, typedValue, resolveRefs);
		return Convert.ToBoolean(typedValue.Data);
	}

	public static bool ShouldOrderBarDropShadow(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		// Unlike its neighbours, this lookup does not resolve references. If orderBarDropShadow is
		// set to a reference such as @bool/x, Data holds that resource ID, which is non-zero, so
		// the method returns true whatever the referenced value is.
		const bool resolveRefs = false;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.orderBarDropShadow, typedValue, resolveRefs);
		return Convert.ToBoolean(typedValue.Data);
	}

	public static ButtonStackButtonAlignment GetButtonStackButtonAlignment(this Resources.Theme theme)
	{
		if (theme == null) throw new ArgumentNullException(nameof(theme));

		const bool resolveRefs = true;
		var typedValue = new TypedValue();

		theme.ResolveAttribute(Resource.Attribute.buttonStackButtonAlignment, typedValue, resolveRefs);
		// Data is cast straight to the enum, so the attribute's enum values in XML must match the
		// C# declaration order: 0 is VerticalFill and 1 is HorizontalEnd. Other integers produce
		// an unnamed enum value without an error. The ! operator on an int has no effect.
		return (ButtonStackButtonAlignment) typedValue.Data!;
	}
}
