/*
 * Dialog code-behind for the dimension configuration view model that calls the view model's Load
 * once when the window has loaded. A close through its Close event keeps the reported result. Any
 * other close notifies the view model with false, reports false and clears the DataContext.
 */
using System;
using System.ComponentModel;
using System.Windows;
using SoldeNor.Common.UI.ViewInitialization;
using SoldeNor.Common.UI.ViewInitialization.ViewInitiliazers;
using SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView 
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(viewModel,
            new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            SoldeNor.Wpf.Preload.Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            // Load detaches itself, so the view model loads only on the first Loaded event.
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Detaches itself first, so this cancel cleanup runs at most once.
            Closing -= ViewClosing;

            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first keeps Close() from taking the cancel path and overwriting
            // the result.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel) DataContext).Close -= CloseView;

            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
