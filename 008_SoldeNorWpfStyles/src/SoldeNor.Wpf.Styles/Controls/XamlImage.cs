using System.Windows.Controls;

namespace SoldeNor.Wpf.Styles.Controls;

/// <summary>An icon drawn in XAML: its Template is the icon</summary>
public class XamlImage : Control
{
}
