/*
 * Code-behind that only builds the cut measure settings control's XAML layout, with no logic.
 */
using System.Windows.Controls;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for CutMeasureSettingsView.xaml
/// </summary>
public partial class CutMeasureSettingsView : UserControl
{
    public CutMeasureSettingsView()
    {
        InitializeComponent();
    }
}
