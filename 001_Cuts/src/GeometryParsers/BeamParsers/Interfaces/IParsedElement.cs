/*
 * An empty interface: implementers take on no members at all.
 */
namespace SoldeNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}
