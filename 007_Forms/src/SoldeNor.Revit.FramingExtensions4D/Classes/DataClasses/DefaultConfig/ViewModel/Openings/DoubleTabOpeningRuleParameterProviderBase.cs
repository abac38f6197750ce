/*
 * A rule-parameter tab that also holds a list of further rule parameters, which starts as an empty
 * collection that reports adds and removals to bindings.
 */
using SoldeNor.Revit.FramingExtensions4D.Forms.RP;
using SoldeNor.Wpf.Extensions.ObservableCollections;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>A tab whose rule parameters hold further tabs</summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProviderBase
    {
        public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; set; } = new ObservableCollectionEx<RuleParameterExtended>();
    }
}
