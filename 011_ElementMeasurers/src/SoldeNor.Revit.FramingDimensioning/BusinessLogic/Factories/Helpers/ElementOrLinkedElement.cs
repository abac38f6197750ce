/*
 * An empty class with no members or behavior.
 */
namespace SoldeNor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    public class ElementOrLinkedElement
    {
    }
}
