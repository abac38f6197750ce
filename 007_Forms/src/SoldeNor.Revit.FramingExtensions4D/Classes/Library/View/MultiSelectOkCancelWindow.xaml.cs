/*
 * Code-behind whose constructor only loads the window's XAML-defined content.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class MultiSelectOkCancelWindow
    {
        public MultiSelectOkCancelWindow()
        {
            InitializeComponent();
        }
    }
}
