/*
 * Dialog code-behind that runs the injected view initializer, binds the view model, and closes
 * with the result reported by the view model's Close event, unhooking that event on either close
 * path.
 */
using System.ComponentModel;
using System.Windows;
using SoldeNor.Common.UI.ViewInitialization;
using SoldeNor.Common.UI.ViewInitialization.ViewInitiliazers;
using SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView
    {
        /// <summary>
        /// Falls back to an EmptyViewInitializer when none is given.
        /// </summary>
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel,
            new EmptyViewInitializer())
        {
        }
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            SoldeNor.Wpf.Preload.Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;

            // Both handlers cast DataContext to ConfigurationSelectionMainViewModel, so the view
            // model passed in must be of that type.
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel) DataContext).Close -= CloseView;

            // Setting DialogResult already closes a window shown with ShowDialog; ViewClosing then
            // repeats the unsubscribe, which does nothing.
            DialogResult = result;
            Close();
        }
    }
}
