/*
 * Holds a Revit element and a KeyValue entry together as one object with two public fields.
 */
using Autodesk.Revit.DB;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue
{
    public Element Element;
    public ElementExtentions.StorageClasses.KeyValue KeyValue;

    /// <summary>
    /// Stores both arguments as given, without checking them, so either field may be null.
    /// </summary>
    public ElementAndKeyValue(Element element, ElementExtentions.StorageClasses.KeyValue keyValue)
    {
        Element = element;
        KeyValue = keyValue;
    }
}
