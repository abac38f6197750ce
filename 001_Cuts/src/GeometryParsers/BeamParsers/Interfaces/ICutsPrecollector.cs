/*
 * Maps a parsed element and a list of its faces to a list of cuts.
 */
using SoldeNor.GeometryAnalyzer.Models;

namespace SoldeNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(
        IParsedElement parsedElement,
        List<FaceInfo> allFacesCur);
}
