/*
 * Names the fallback theme ThemeManager uses when a host class has none registered under its own
 * type name.
 */
using System;

namespace WelneRo.Framework.Theme;

[AttributeUsage(AttributeTargets.Class)]
public class ThemeAttribute : Attribute
{
	public string Desired { get; set; } = string.Empty;
}
