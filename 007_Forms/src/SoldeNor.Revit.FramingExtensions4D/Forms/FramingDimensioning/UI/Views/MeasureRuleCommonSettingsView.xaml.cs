/*
 * Builds the control's layout, then makes the OrderedMeasureDetails element both a drag source and
 * a drop target through GongSolutions DragDrop; this needs InitializeComponent to have created it
 * first.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl
{
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
