/*
 * Code-behind for a tool window that shrinks to a fixed narrow strip and expands back to the width
 * it settled at after its first layout. The constructor wires two handlers. A size change records
 * the expanded width, and source initialization turns off rounded corners before the minimize and
 * maximize buttons are hidden. The collapse button taken from the control template toggles between
 * the two widths, swaps its arrow icon, and clears or restores the title.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Collapsed width in device-independent units, used by the toggle, by SetStartAsCollapsed
        /// and by IsCollapsed.
        /// </summary>
        private double _widthCollapsed = 59;


        #region Private members
        /// <summary>
        /// Expanded width, which stays 0 until OnWindowSizeChanged records it; the 0 also marks it
        /// as not yet captured, so it is recorded once.
        /// </summary>
        private double _widthOnStart;
        private string _title = string.Empty;
        /// <summary>
        /// Set by SetStartAsCollapsed so the width capture can apply the collapse again; cleared
        /// right after.
        /// </summary>
        private bool _startCollapsed;


        [DllImport("dwmapi.dll")]
        static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Runs from the SourceInitialized event, when the native window handle first exists.
        /// </summary>
        private void OnSourceInitialized(object? sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            // Passes the DONOTROUND preference by reference with its size as an int; the returned
            // status is not checked.
            var pref = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            DwmSetWindowAttribute(hwnd, 33, ref pref, sizeof(int));
        }

        #endregion


        /// <summary>
        /// Creates the view and sets width and defaut settings. 
        /// </summary>
        /// <param name="viewModel">ViewModel to bind</param>
        /// <param name="title">Title of the window when expanded</param>
        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            // Stays null when no title is given, and is written to Title only when the window
            // expands.
            _title = title;
            SoldeNor.Wpf.Preload.Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // The sender must sit in this window's control template, so its TemplatedParent is the
            // window; otherwise the cast fails.
            var window = (Window) ((FrameworkElement) sender).TemplatedParent;
            window.Close();
        }

        #region Protected members
        /// <summary>
        /// Triggered on window size change, sets the width of expanded state of 
        /// window to width defined in XAML window properties
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event</param>
        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newSize = e.NewSize.Width;
            var oldSize = e.PreviousSize.Width;

            // Events with a previous width of 0 are skipped: 0→400 is ignored, then 400→420 stores
            // 420 as the expanded width.
            if (_widthOnStart == 0 && oldSize != 0)
            {
                _widthOnStart = newSize;
                SizeToContent = SizeToContent.WidthAndHeight;
                Width = newSize;
                // Width was just reset to the measured size, so a collapse requested before the
                // capture is applied here again.
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }
        #endregion

        #region Public members
        /// <summary>
        /// Actions rom template parts
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The button exists only once the template is applied; a template without btnCollapse
            // leaves the toggle unwired.
            var button = GetTemplateChild("btnCollapse");
            if(button != null) ((Button) button).Click += btnCollapseClick;
            base.OnApplyTemplate();
        }


        /// <summary>
        /// Sets resoucrc dictionary template property 
        /// for icon resource to be collapsed window
        /// </summary>
        public void SetStartAsCollapsed()
        {
            // Width changes at once, but the icon changes only if the template is already applied.
            _startCollapsed = true;
            var button = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;

            if (button != null)
            {
                ((SoldeNor.Wpf.Styles.Controls.XamlImage)((Button) button).Content)?.SetResourceReference(
                    TemplateProperty, "Icon_ArrowsRight");
            }
        }
        /// <summary>
        /// Gets value which indicates if window is collapsed
        /// </summary>
        /// <returns>Value which indicates if window is collapsed</returns>
        public bool IsCollapsed()
        {
            // Allows a tolerance of 1 unit: 59.5 counts as collapsed, 60 does not.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }


        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // The comparison is exact: any width other than 59 collapses, and only exactly 59
            // expands back to _widthOnStart.
            if (Width != _widthCollapsed)
            {
                Width = _widthCollapsed;
                ((SoldeNor.Wpf.Styles.Controls.XamlImage) ((Button) sender).Content)?.SetResourceReference(
                    TemplateProperty, "Icon_ArrowsRight");
                Title = "";
            }
            else
            {
                Width = _widthOnStart;
                ((SoldeNor.Wpf.Styles.Controls.XamlImage) ((Button) sender).Content)?.SetResourceReference(
                    TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            
        }

        /// <summary>
        /// The base call raises SourceInitialized, so the corner handler runs before the buttons
        /// are hidden.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            WindowExtensions.HideMinimizeAndMaximizeButtons(this);
        }
        #endregion
    }
}
