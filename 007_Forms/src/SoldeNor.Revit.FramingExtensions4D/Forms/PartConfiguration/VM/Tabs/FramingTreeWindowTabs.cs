/*
 * Tab view models for the part-configuration tree window. Most of them derive from one base class
 * that swaps a pair of preview images as the pointer moves over group captions. Each concrete
 * tab's constructor sets its TAG, a localized display name, an image folder and an image file
 * stem, then calls SetDefaultImages. That gives TabInnerImage the stem plus _2D.png and
 * TabOutterImage the stem plus _3D.png. When MouseEnterCommand fires with a UiGroupCaption, the
 * caption's image suffixes are appended to the stems, and MouseLeaveCommand restores the defaults.
 * On every image change the folder is rewritten from GLOBAL_STATE host type and steel mode, and a
 * fluent builder separately assembles plain add/remove tabs.
 */
using SoldeNor.CommonControls.UI.TreeConfiguration.Classes;
using SoldeNor.Revit.FramingExtensions4D.Classes.Framing.Logic.Processed;
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using SoldeNor.Wpf.Extensions.EventsHandlers.WeakAction;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
/// <summary>
/// Base for tabs whose inner 2D and outer 3D preview images follow the pointer. Subclasses must
/// assign BaseImagePath and BaseImageName before calling SetDefaultImages, because every image path
/// is concatenated from those two fields. Calling it first yields paths built from the empty
/// initial strings.
/// </summary>
public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
{
    /// <summary>
    /// BaseImagePath
    /// </summary>
    public string BaseImagePath = "";
    public int SelectedTypeTabIndex { get; set; }
    /// <summary>
    /// File stem shared by both images. The suffixes _2D or _3D, plus an optional caption suffix,
    /// are appended to it.
    /// </summary>
    public string BaseImageName = "";
    /// <summary>
    /// Passes null for both the add and the remove action; every concrete tab in this file reaches
    /// the base through this parameterless constructor.
    /// </summary>
    public MouseMoveChangeImageTabBase() : base(null, null)
    {
    }
    /// <summary>
    /// These overloads forward the add/remove actions unchanged to
    /// TreeViewTabProviderWithAddRemove. The second overload also forwards the functions that
    /// decide whether adding or removing is allowed.
    /// </summary>
    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
    {
    }
    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
    }

    /// <summary>
    /// Resets both images to the suffix-free files. It runs at the end of each constructor and on
    /// mouse leave. The two calls write separate properties, so their order has no effect on the
    /// result.
    /// </summary>
    public void SetDefaultImages()
    {
        SetSecondaryImage("");
        SetPrimaryImage("");
    }

    /// <summary>
    /// Builds TabOutterImage, the _3D file. An empty or whitespace suffix gives stem_3D.png;
    /// otherwise the result is stem_3D_suffix.png. For example, stem TConnectionTree_Tab1 with
    /// suffix X yields the folder followed by TConnectionTree_Tab1_3D_X.png.
    /// </summary>
    private void SetSecondaryImage(string parameter)
    {
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
        }
        else
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
        }
    }
    /// <summary>
    /// Returns BaseImagePath with its Resources\\Images folder swapped for a variant chosen from
    /// GLOBAL_STATE at call time. The same tab can therefore resolve different folders if host type
    /// or steel mode changes between calls, but only once SetDefaultImages or a mouse command runs
    /// again. String.Replace substitutes every occurrence of oldPath and leaves the string as is
    /// when oldPath is absent.
    /// </summary>
    private string GetBaseImagePath()
    {
        var oldPath = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
        // Paths under NonSheathingParts have their own image tree, so oldPath is narrowed to that
        // folder before any replacement.
        if (BaseImagePath.Contains("NonSheathingParts"))
        {
            oldPath =
                "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images"
                ;
            // Any host type other than WALL is treated as floor here: steel mode picks
            // ImagesFloorMetal, and anything else picks ImagesFloorWood.
            if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace  (oldPath, "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                }
                else
                {
                    return BaseImagePath.Replace(oldPath, "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");

                }

            }
            else if (GLOBAL_STATE.IsSteelTool())
            {
                // A wall host in steel mode picks ImagesM. A wall host without steel mode skips
                // every return and falls through to the unchanged path below.
                return BaseImagePath.Replace(oldPath, "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
            }
           
        }
        else
        {
            // Example: with a floor host in steel mode, the T-connection folder
            // ...Resources\\Images\\Tabs\\T\\ becomes ...Resources\\ImagesFloorMetal\\Tabs\\T\\.
            // Its default inner image then resolves to
            // ...ImagesFloorMetal\\Tabs\\T\\TConnectionTree_Tab1_2D.png.
            if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(oldPath, "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                }
                else
                {   
                    return BaseImagePath.Replace(oldPath, "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");

                }

            }
            else if(GLOBAL_STATE.IsSteelTool())
            {
                return BaseImagePath.Replace(oldPath, "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");

            }
        }
       
        // Reached only for a wall host without steel mode, in either branch; the configured folder
        // is then used unchanged.
        return BaseImagePath;
    }

    /// <summary>
    /// Builds TabInnerImage, the _2D file, using the same rule as the outer image: an empty or
    /// whitespace suffix gives stem_2D.png, and anything else gives stem_2D_suffix.png.
    /// </summary>
    private void SetPrimaryImage(string parameter)
    {
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
        }
        else
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
        }
    }

    private System.Windows.Input.ICommand _mouseEnterCommand;

    /// <summary>
    /// Excluded from XmlSerializer output, so serialized tab data never includes the command
    /// object.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public System.Windows.Input.ICommand MouseEnterCommand
    {
        get
        {
            // The command is created on first read and reused after that. The setter can swap in
            // another command, and assigning null makes the next read create a fresh one bound to
            // MouseEnter.
            if (_mouseEnterCommand == null)
            {
                _mouseEnterCommand = new Wpf.Extensions.Base.RelayCommandWithRS(param => { MouseEnter(param); });
            }
            return _mouseEnterCommand;
        }
        set { _mouseEnterCommand = value; }
    }

    private System.Windows.Input.ICommand _mouseLeaveCommand;

    [System.Xml.Serialization.XmlIgnore]
    public System.Windows.Input.ICommand MouseLeaveCommand
    {
        get
        {
            // Same lazy pattern as the enter command, bound to MouseLeave instead.
            if (_mouseLeaveCommand == null)
            {
                _mouseLeaveCommand = new Wpf.Extensions.Base.RelayCommandWithRS(param => { MouseLeave(param); });
            }
            return _mouseLeaveCommand;
        }
        set { _mouseLeaveCommand = value; }
    }

    /// <summary>
    /// Only a UiGroupCaption parameter changes the images; null or any other type leaves both as
    /// they were. An empty or whitespace caption value selects the suffix-free default for that
    /// image, so hovering a caption without images also shows the defaults. Any exception raised
    /// while building paths or setting properties is caught and dropped here.
    /// </summary>
    private void MouseEnter(object param)
    {
        try
        {
            if (param != null)
            {
                var groupControl = param as UiGroupCaption;
                if (groupControl != null)
                {
                    // DisplayImage drives the 2D inner image and DisplayImageSecondary drives the
                    // 3D outer image. They are checked independently, so a caption can supply one
                    // and leave the other at its default.
                    if(!string.IsNullOrWhiteSpace(groupControl.DisplayImage))
                    {
                        SetPrimaryImage(groupControl.DisplayImage);
                    }
                    else
                    {
                        SetPrimaryImage("");
                    }
                    if (!string.IsNullOrWhiteSpace(groupControl.DisplayImageSecondary))
                    {
                        SetSecondaryImage(groupControl.DisplayImageSecondary);
                    }
                    else
                    {
                        SetSecondaryImage("");
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Ignores its parameter and restores the defaults, whichever control was left.
    /// </summary>
    private void MouseLeave(object param)
    {
        SetDefaultImages();
    }
}
    
#region SheathingDimensions Tab

/// <summary>
/// Tab for sheathing dimensions. Its images live under Tabs\\SheatingDimensions with the stem
/// SheathingDimensionsTree_Tab1.
/// </summary>
public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingDimensionsTabProvider()
    {
        TAG = "SheathingDimensionsTree_Tab1";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");

        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
        BaseImageName = "SheathingDimensionsTree_Tab1";
        
        // Must come after the two assignments above so the default paths use this tab's folder and
        // stem.
        SetDefaultImages();
    }

    /// <summary>
    /// Leaves the images untouched and does not read the settings argument. The same empty
    /// signature recurs on most tabs below; their images change only through SetDefaultImages and
    /// the mouse commands.
    /// </summary>
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}

#endregion

#region T Connection

/// <summary>
/// Tab for T connections, with images under Tabs\\T and the stem TConnectionTree_Tab1.
/// </summary>
public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public ConnectionTabProvider()
    {

        // This TAG is also used by all four V corner tabs and all four L corner tabs, so TAG alone
        // does not tell these tabs apart.
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
        BaseImageName = "TConnectionTree_Tab1";
       
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{

#region VInnerCorner Inner Tab
/// <summary>
/// The V corner tabs reuse the LConnectionTree image stems but point at V-specific folders, so the
/// image files are looked up by L stem names inside the V folders.
/// </summary>
public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public VInnerCornerInnerTab()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
        // The stem mapping across the four V corner tabs matches the L tabs: Tab1 is outer
        // corner/inner sheathing, Tab2 inner/inner, Tab3 outer/outer and Tab4 inner/outer.
        BaseImageName = "LConnectionTree_Tab2";
        SetDefaultImages();

    }
}

#endregion
#region VInnerCorner Outter Tab
public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public VInnerCornerOuterTab()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
        BaseImageName = "LConnectionTree_Tab4";
        SetDefaultImages();

    }
}

#endregion
#region VOuterCorner Inner Tab
public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public VOuterCornerInnerTab()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
        BaseImageName = "LConnectionTree_Tab1";
        SetDefaultImages();

    }
}

#endregion
#region VOuterCorner Outter Tab
public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public VOuterCornerOuterTab()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();

    }
}
#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{

#region SplitSettings Tab
/// <summary>
/// Uses the same folder and the stem Sheathing_LayoutTree_Tab2 as the outer layout tabs, so its
/// default pictures are the same files.
/// </summary>
public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
{
    public SplitSettingsTabProvider()
    {

        TAG = "SplitSettingsTab";
        // The interpolated string has no placeholders, so the localization key is just the literal
        // text.
        DisplayName = FramingLocalizationUtils.GetString($"globalCaptionSpecialLayout", "Special Layout");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}

#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{

#region L Connection Tab

/// <summary>
/// L corner tabs: each has its own folder under Tabs\\L, and all share one TAG with the V and T
/// tabs.
/// </summary>
public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
{

    public bool IsModification { get; set; }
    public LInnerCornerInnerTabProvider()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
        // The L and V inner corner/inner sheathing tabs use the same stem, Tab2, and differ only
        // by folder.
        BaseImageName = "LConnectionTree_Tab2";
        SetDefaultImages();

    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public LInnerCornerOuterTabProvider()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
        BaseImageName = "LConnectionTree_Tab4";
        SetDefaultImages();

    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public LOutterCornerInnerTabProvider()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
        BaseImageName = "LConnectionTree_Tab1";
        SetDefaultImages();

    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }
    public LOuterCornerOuterTabProvider()
    {

        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{

#region Layout Tab

/// <summary>
/// The layout tabs come in Inner/Outer pairs. Within a pair both tabs share a TAG and differ by
/// display-name key and stem: Sheathing_LayoutTree_Tab1 for inner, Tab2 for outer. Across pairs,
/// only the TAG differs.
/// </summary>
public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
{
    public AdditionalOpeningOffsetInnerTabProvider()
    {

        TAG = "AdditionalOpeningOffsetTab";

        // The localization key is passed together with an empty second argument, unlike the
        // split-settings tab, which passes display text.
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
{
    public AdditionalOpeningOffsetOutterTabProvider()
    {

        TAG = "AdditionalOpeningOffsetTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
{
    public DivisionProfileInnerTabProvider()
    {

        TAG = "DivisionProfileTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
{
    public DivisionProfileOuterTabProvider()
    {

        TAG = "DivisionProfileTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingLayoutInnerTabProvider()
    {

        TAG = "SheathingLayoutTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingLayoutOuterTabProvider()
    {

        TAG = "SheathingLayoutTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingMarkInnerTabProvider()
    {

        TAG = "SheatingMarkTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingMarkOuterTabProvider()
    {

        TAG = "SheatingMarkTab";

        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");


        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{

#region End Free Connection Tab

/// <summary>
/// End-connection tabs: each has its own folder under Tabs\\EndConnection and the stem
/// EndConnectionTree_Tab4, Tab1 or Tab2, and all three share the TAG PartEndConnectionSettingsTab.
/// </summary>
public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
{
    public FreeEndEndTabProvider()
    {

        TAG = "PartEndConnectionSettingsTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
        BaseImageName = "EndConnectionTree_Tab4";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
/// <summary>
/// Inner start/end connection tab, using stem EndConnectionTree_Tab1 in the
/// Start-End-Connection-Inner folder.
/// </summary>
public class FreeStartEndInner : MouseMoveChangeImageTabBase
{
    public FreeStartEndInner()
    {

        TAG = "PartEndConnectionSettingsTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
        BaseImageName = "EndConnectionTree_Tab1";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
/// <summary>
/// Outer start/end connection tab, using stem EndConnectionTree_Tab2 in the
/// Start-End-Connection-Outer folder.
/// </summary>
public class FreeStartEndOuter : MouseMoveChangeImageTabBase
{
    public FreeStartEndOuter()
    {

        TAG = "PartEndConnectionSettingsTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
        BaseImageName = "EndConnectionTree_Tab2";
        SetDefaultImages();
    }
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{

#region CNC Nailing

/// <summary>
/// Fluent builder for plain TreeViewTabProviderWithAddRemove tabs that have no hover image
/// switching. Start with InitNew, chain the setters and finish with Build. Fields that are never
/// set keep their defaults, except the inner image, which starts as the CNC siding-nailing 2D
/// picture.
/// </summary>
public class AddRemoveConfigurationTabBuilder
{
    private string _tagName;
    private string _displayName;
    /// <summary>
    /// Used as the inner image whenever SetTabInnerImage is not called before Build.
    /// </summary>
    private string _tabInnerImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private object _dataContext;

    /// <summary>
    /// Static entry point, so a chain can start without using new.
    /// </summary>
    public static AddRemoveConfigurationTabBuilder InitNew() => new AddRemoveConfigurationTabBuilder();

    // Method to set TagName
    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }

    // Method to set DisplayName
    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }

    // Method to set TabInnerImage
    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
        _tabInnerImage = tabInnerImage;
        return this;
    }

    // Method to set AddTabAction
    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _addTabAction = action;
        return this;
    }

    // Method to set RemoveTabAction
    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _removeTabAction = action;
        return this;
    }

    // Method to set DataContext
    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
        // Stored as-is and copied into the built tab's Data property.
        _dataContext = dataContext;
        return this;
    }

    // Method to build the TreeViewTabProviderWithAddRemove object
    public TreeViewTabProviderWithAddRemove Build()
    {
        // Each call creates a new tab from the current field values. One builder can therefore
        // produce several tabs, and later setter calls do not affect tabs already built. Only the
        // two-action base constructor is used, so no canAddTab or canRemoveTab functions are
        // passed.
        return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
        {
            TAG = _tagName,
            DisplayName = _displayName,
            TabInnerImage = _tabInnerImage,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
            Data = _dataContext
        };
    }
}
/// <summary>
/// Unlike most tabs, it also sets GroupBoxDisplayName, here to the same localized text as
/// DisplayName.
/// </summary>
public class CncNailingTab : MouseMoveChangeImageTabBase
{
    public CncNailingTab()
    {
        TAG = "CncNailingTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
        GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }
}

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// The display name and group box caption come from caller-given keys, each passed to
    /// FramingLocalizationUtils.GetString with its paired default string. The images use the shared
    /// CNC folder and stem CNC_Nailing_Tab1, the same as CncNailingTab and
    /// ExteriorSheatingNailingTab.
    /// </summary>
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault )
    {
        TAG = "InteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }
    public void RefreshTabImages(Classes.CNC.ExportConfig.AdvancedConfigVM settings)
    {
        
    }
}


public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Mirrors the interior nailing tab and differs only by TAG, so the same images appear in both.
    /// </summary>
    public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {
        TAG = "ExteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    
    }

    public void RefreshTabImages(Classes.CNC.ExportConfig.AdvancedConfigVM settings)
    {

    }
}
/// <summary>
/// Element identification tab using the CNC folder and the stem CNC_Mark_Tab.
/// </summary>
public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{
    public ElementIdNameConfigTab()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification","Element Identification");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}

/// <summary>
/// Repeats the TAG, display name and images of ElementIdNameConfigTab; the two differ only in the
/// parameter type of RefreshTabImages.
/// </summary>
public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{
    public ElementNamingConfigTab()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(Classes.CNC.ExportConfig.AdvancedConfigVM settings)
    {

    }
}

/// <summary>
/// Membrane nailing tab using the CNC folder and the stem MembraneNailing_Tab.
/// </summary>
public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{
    public MembraneNailingConfigTab()
    {
        TAG = "MembraneNailingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing","Membrane Nailing");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "MembraneNailing_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(Classes.CNC.ExportConfig.AdvancedConfigVM settings)
    {

    }
}
/// <summary>
/// Position-marking tab using the CNC folder and the stem NailersMarking_Tab.
/// </summary>
public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
{
    public NailersMarkingConfigTabProvider()
    {
        TAG = "NailersMarkingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
        BaseImagePath =
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "NailersMarking_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(Classes.CNC.ExportConfig.AdvancedConfigVM settings)
    {

    }
}

#endregion

}

namespace SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{

/// <summary>
/// Класс вкладки. Который нужен для того чтобы показывать дерево
/// </summary>
public class TreeWindowTab : TreeViewTabProviderBase
{
    /// <summary>
    /// Класс вкладки
    /// </summary>
    /// <param name="displayName">Отображаемое имя</param>
    /// <param name="tag">Тег</param>
    public TreeWindowTab(string displayName, string tag)
    {
        // The tag and display name are taken exactly as given. No localization lookup or image
        // setup happens here, so displayName must already be the text to show.
        TAG = tag;
        DisplayName = displayName;
    }
}

}
