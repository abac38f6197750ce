// Stand-in for Autodesk.Revit.DB.Structure.StructuralMaterialType (Revit API).
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Wood,
        Steel,
        Concrete
    }
}
