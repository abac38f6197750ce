/*
 * A nogging block tab whose index yields a one-based number suffix for names.
 */
using SoldeNor.Revit.FramingExtensions4D.Forms.RP;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    public class NoggingBlockVm : RuleParameterExtendedProviderBase
    {
        public int Index { get; set; }

        /// <summary>"" for the first block, then " 2", " 3" ...</summary>
        public string GetIndexString()
        {
            // Index 0 gives "" and index 2 gives " 3".
            return Index <= 0 ? "" : " " + (Index + 1);
        }
    }
}
