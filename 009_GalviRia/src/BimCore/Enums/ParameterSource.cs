/*
 * Where a parameter comes from; only Project is defined.
 */
namespace SoldeNor.BimCore.Enums;

public enum ParameterSource
{
    Project
}
