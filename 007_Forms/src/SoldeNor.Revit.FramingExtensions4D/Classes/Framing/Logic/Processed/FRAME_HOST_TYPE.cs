/*
 * Three host kinds; GLOBAL_STATE starts on WALL.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Classes.Framing.Logic.Processed
{
    public enum FRAME_HOST_TYPE
    {
        WALL,
        FLOOR,
        ROOF
    }
}
