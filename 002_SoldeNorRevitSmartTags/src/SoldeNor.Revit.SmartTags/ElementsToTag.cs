/*
 * Groups a Revit view with the elements or linked elements to tag there and the tagging
 * configuration to apply.
 */
using SoldeNor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using SoldeNor.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;

namespace SoldeNor.Revit.SmartTags;


internal class ElementsToTag
{
    public View View { get; set; }

    public List<ElementOrLinkedElement> ElementsComb { get; set; }

    public TaggingConfiguration TagConfig { get; set; }

}
