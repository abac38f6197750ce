/*
 * Code-behind that only builds this view's XAML-defined layout.
 */
using System.Windows.Controls;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class MeasureNearDetailsView
{
    public MeasureNearDetailsView()
    {
        InitializeComponent();
    }
}
