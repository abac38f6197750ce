namespace SoldeNor.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox { public MultiSelectItemsWithCombobox() { InitializeComponent(); } }
}
