/*
 * Static, writable fields hold the current host kind and material for the whole process, starting
 * as WALL and Wood; helpers turn them into a name or test them. A second class holds one boolean
 * setting, false at start.
 */
using Autodesk.Revit.DB.Structure;
using SoldeNor.Revit.FramingExtensions4D.Classes.Framing.Logic.Processed;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>The host and the material of the running framing tool</summary>
    public static class GLOBAL_STATE
    {
        public static FRAME_HOST_TYPE FRAME_HOST_TYPE = FRAME_HOST_TYPE.WALL;

        public static StructuralMaterialType MATERIAL = StructuralMaterialType.Wood;

        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FRAME_HOST_TYPE.FLOOR:
                    return "Floor";
                case FRAME_HOST_TYPE.ROOF:
                    return "Roof";
                // WALL, and any value outside the enum, gives "Wall".
                default:
                    return "Wall";
            }
        }

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FRAME_HOST_TYPE.ROOF;
        }

        public static bool IsSteelTool()
        {
            return MATERIAL == StructuralMaterialType.Steel;
        }

        public static bool IsConcreteTool()
        {
            return MATERIAL == StructuralMaterialType.Concrete;
        }
    }

    public static class GLOBAL_SETTINGS
    {
        public static bool OPEN_ALL_TREE = false;
    }
}
