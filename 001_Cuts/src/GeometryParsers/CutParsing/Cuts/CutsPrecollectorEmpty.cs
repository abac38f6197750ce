/*
 * Supplies a cut precollector that ignores its inputs and hands back whatever is stored in Cuts.
 */
using SoldeNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SoldeNor.GeometryAnalyzer.Models;

namespace SoldeNor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];

    public List<CutInfo> CollectPossibleCuts(
        IParsedElement parsedElement,
        List<FaceInfo> allFacesCur)
    {
        // Returns the stored list itself, so changes a caller makes to it also change Cuts.
        return Cuts;
    }
}
