/*
 * An empty class; like CutInfo, its instances hold no data.
 */
namespace SoldeNor.GeometryAnalyzer.Models;

public class FaceInfo
{
}
