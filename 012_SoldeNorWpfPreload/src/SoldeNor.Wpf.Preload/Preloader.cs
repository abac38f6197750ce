/*
 * Creates and discards one object from each of several WPF libraries, so that their assemblies
 * load when Load runs.
 */
using Ac.WpfControls;

using Microsoft.Xaml.Behaviors.Media;
using SoldeNor.HelpWindow.ToolTipModlessWindow;
using SoldeNor.TreeListViewControl.TreeListViewCustom;

namespace SoldeNor.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// Each call builds a new set of throwaway objects and caches nothing, so repeated calls
        /// repeat the work.
        /// </summary>
        public static void Load()
        {
            // Force the types to load.
            _ = new Wpf.Extensions.WpfStylesPreload();
            _ = new Wpf.Styles.WpfStylesPreload();
            _ = new Wpf.Controls.Preload();
            _ = new Wpf.Common.Preload();
            _ = new IntegerUpDown();
            _ = new TextChangedBehavior();
            _ = new HelpItem();

            _ = new PlaySoundAction();
        }
    }
 
}
