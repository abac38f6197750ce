/*
 * Holds a shared resource set and a map from theme type to its resources, filled with light and
 * dark entries on construction.
 */
using System.Collections.Generic;

namespace SoldeNor.Wpf.Styles;
internal class AvailableThemeResources
{
    public IThemeResources? CommonResources { get; set; }

    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

    public AvailableThemeResources()
    {
        this.CommonResources = new CommonTheme();
        // Add throws on a repeated key, so each theme type maps to one set.
        this.ThemesResources.Add(ThemeType.Light, new LightTheme());
        this.ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
