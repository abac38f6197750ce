/*
 * An empty class with no members.
 */
namespace SoldeNor.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
    }
}
