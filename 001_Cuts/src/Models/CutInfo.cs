/*
 * An empty class; its instances hold no data and no behaviour.
 */
namespace SoldeNor.GeometryAnalyzer.Models;

public class CutInfo
{
}
