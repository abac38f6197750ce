/*
 * Holds a Revit family type together with its power and length values.
 */
using Autodesk.Revit.DB;

namespace SoldeNor.Revit.Extentions.Calculate.Heating;

public class RadiatorSymbolInfo
{
    public FamilySymbol symbol;

    public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
    {
        this.symbol = symbol;
        this.Power = Power;
        this.Length = Length;
    }

    public double Power; // мощность
    public double Length;

    public override string ToString()
    {
        // Identifies the type by its element id, so a null symbol throws here.
        return $"symbolId={symbol.Id};Power={Power};Length={Length}";
    }
}
