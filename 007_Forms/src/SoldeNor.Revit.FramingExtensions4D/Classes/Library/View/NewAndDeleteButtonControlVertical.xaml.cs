namespace SoldeNor.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical { public NewAndDeleteButtonControlVertical() { InitializeComponent(); } }
}
