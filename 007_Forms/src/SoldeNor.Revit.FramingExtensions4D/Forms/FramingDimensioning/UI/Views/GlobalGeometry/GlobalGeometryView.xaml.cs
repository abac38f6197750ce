/*
 * Code-behind that only builds the global geometry control's XAML layout and adds no further
 * logic.
 */
using System.Windows.Controls;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalGeometryView.xaml
    /// </summary>
    public partial class GlobalGeometryView : UserControl
    {
        public GlobalGeometryView()
        {
            InitializeComponent();
        }
    }
}
