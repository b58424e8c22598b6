using System;
using System.Collections.Generic;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using FlexiMvvm;

namespace WelneRo.Framework.Theme;

/// <summary>
/// Manager for all the registered themes.
/// </summary>
public static class ThemeManager
{
	/// <summary>
	/// Maps a theme name to a style resource ID. The map is static, unsynchronised and shared by
	/// the whole process, so registration should finish before screens look up their themes.
	/// </summary>
	private static readonly Dictionary<string, int> Themes = new();

	/// <summary>
	/// Tries to find theme for the specified activity.
	/// </summary>
	/// <param name="activity"></param>
	/// <param name="resourceId">The theme resource ID.</param>
	/// <returns></returns>
	public static bool TryGetTheme(AppCompatActivity activity, out int resourceId)
	{
		if (activity == null) throw new ArgumentNullException(nameof(activity));
		
		return TryGetTheme(activity.GetType(), out resourceId);
	}

	/// <summary>
	/// Tries to find theme for the specified fragment.
	/// </summary>
	/// <param name="fragment"></param>
	/// <param name="resourceId">The theme resource ID.</param>
	/// <returns></returns>
	public static bool TryGetTheme(Fragment fragment, out int resourceId)
	{
		if (fragment == null) throw new ArgumentNullException(nameof(fragment));
		
		return TryGetTheme(fragment.GetType(), out resourceId);
	}

	/// <summary>
	/// Tries to find theme for the specified custom dialog.
	/// </summary>
	/// <param name="appCompatDialog"></param>
	/// <param name="resourceId">The theme resource ID.</param>
	/// <returns></returns>
	public static bool TryGetTheme(AppCompatDialog appCompatDialog, out int resourceId)
	{
		if (appCompatDialog == null) throw new ArgumentNullException(nameof(appCompatDialog));
		
		return TryGetTheme(appCompatDialog.GetType(), out resourceId);
	}

	/// <summary>
	/// A theme registered under the host's full type name takes precedence. Only when none is found
	/// does the lookup fall back to the name given by the host's ThemeAttribute.
	/// </summary>
	private static bool TryGetTheme(Type hostType, out int resourceId)
	{
		var hostThemeName = GetHostSpecificThemeName(hostType);
		var result = TryGetTheme(hostThemeName, out resourceId);
		if (!result)
		{
			// A host without ThemeAttribute yields an empty name. The lookup then succeeds only if
			// something was registered under the empty name.
			var desiredThemeName = GetDesiredThemeName(hostType);
			result = TryGetTheme(desiredThemeName, out resourceId);
		}

		return result;
	}

	/// <summary>
	/// Tries to find theme for the specified theme name.
	/// </summary>
	/// <param name="name">The theme name.</param>
	/// <param name="resourceId">The theme resource ID.</param>
	/// <returns></returns>
	public static bool TryGetTheme(string name, out int resourceId)
	{
		if (name == null) throw new ArgumentNullException(nameof(name));
		
		// 0 serves as "not found" because Android never issues 0 as a resource ID. Registering 0
		// under a name therefore behaves the same as not registering it.
		resourceId = Themes.GetValueOrDefault(name);
		return resourceId != default;
	}

	/// <summary>
	/// Registers the specified theme resource ID under the name of the given activity.
	/// </summary>
	/// <param name="resourceId">The theme resource ID.</param>
	/// <typeparam name="TActivity"></typeparam>
	public static void SetActivityTheme<TActivity>(int resourceId) where TActivity : AppCompatActivity
	{
		var name = GetHostSpecificThemeName(typeof(TActivity));
		SetTheme(name, resourceId);
	}

	/// <summary>
	/// Registers the specified theme resource ID under the specified name.
	/// </summary>
	/// <param name="name">The theme name.</param>
	/// <param name="resourceId">The theme resource ID.</param>
	public static void SetTheme(string name, int resourceId)
	{
		if (name == null) throw new ArgumentNullException(nameof(name));
		
		// Registering a name again silently replaces the earlier resource ID.
		Themes[name] = resourceId;
	}

	private static string GetHostSpecificThemeName(Type hostType)
	{
		// A type with a null FullName maps to the empty name.
		return hostType.FullName.SelfOrEmpty();
	}

	private static string GetDesiredThemeName(Type hostType)
	{
		// The attribute is looked up with inheritance, so a subclass without its own
		// ThemeAttribute uses its base class's Desired name.
		var hostTheme = (ThemeAttribute) Attribute.GetCustomAttribute(hostType, typeof(ThemeAttribute));
		return hostTheme?.Desired ?? string.Empty;
	}
}
