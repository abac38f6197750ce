// Stand-in for Revit's elements and their ids (Revit API): an element is known by its id.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public override string ToString()
        {
            return IntegerValue.ToString();
        }
    }

    public class Element
    {
        public Element(ElementId id)
        {
            Id = id;
        }

        public ElementId Id { get; }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(ElementId id) : base(id)
        {
        }
    }

    public class Dimension
    {
    }

    public class IndependentTag
    {
    }

    public enum StorageType
    {
        None,
        Integer
    }
}
