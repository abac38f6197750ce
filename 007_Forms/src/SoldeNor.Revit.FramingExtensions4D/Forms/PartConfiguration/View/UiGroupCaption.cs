namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>A caption of a settings group: the images its tab shows while the mouse is over it</summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
