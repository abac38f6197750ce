/*
 * Two theme variants; Light has the value 0 and so is the default.
 */
namespace SoldeNor.Wpf.Styles;

public enum ThemeType
{
    Light,
    Dark
}
