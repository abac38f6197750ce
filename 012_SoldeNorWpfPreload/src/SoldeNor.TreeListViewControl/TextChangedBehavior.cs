/*
 * An empty class with no members.
 */
namespace SoldeNor.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
    }
}
