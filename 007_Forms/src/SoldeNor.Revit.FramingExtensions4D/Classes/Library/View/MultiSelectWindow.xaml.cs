/*
 * Code-behind whose constructor calls Preloader.Load, then loads the window's XAML content.
 */
using SoldeNor.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;


namespace SoldeNor.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow
    {
        public MultiSelectWindow()
        {
            // Called before InitializeComponent, so the preload step runs before the markup loads.
            Preloader.Load();

            InitializeComponent();
         

        }
    }
}
