/*
 * What a rule-parameter tab exposes: a key, a group, a stud type and a settable display name.
 */
using SoldeNor.Revit.FramingExtensions4D.Classes.Mark;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.RP
{
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
