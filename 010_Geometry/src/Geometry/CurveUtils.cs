/*
 * Returns a Revit curve's end point: index 0 for the start, 1 for the end.
 */
using Autodesk.Revit.DB;

namespace SoldeNor.Geometry
{
    public class CurveUtils
    {
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
