/*
 * Dialog code-behind for the settings view model. A close requested through the view model's Close
 * event ends the dialog with that result. Any other close is treated as a cancel that notifies the
 * view model and releases it.
 */
using System.ComponentModel;
using System.Windows;
using SoldeNor.Common.UI.ViewInitialization;
using SoldeNor.Common.UI.ViewInitialization.ViewInitiliazers;
using SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView 
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel,
            new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Detaches itself first, so this cleanup runs at most once per window.
            Closing -= ViewClosing;

            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detached before closing, so the cancel path does not run and overwrite the result
            // with false.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel) DataContext).Close -= CloseView;

            DialogResult = result;
            Close();
        }
    }
}
