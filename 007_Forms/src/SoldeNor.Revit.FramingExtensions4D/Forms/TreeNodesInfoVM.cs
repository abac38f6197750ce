/*
 * Builds and applies the captions, icon pack URIs, preview image names and visibility flags for
 * the nodes of a framing configuration tree. Each instance holds one TreeNodeInfoVM per tree tab,
 * and the static factories start from a fresh instance and layer overrides by host type (wall,
 * floor, roof) and configuration type, with siding built on log, and batten and vertical siding
 * built on siding. The SetTo overloads then push an instance's node data onto another instance or,
 * matched by TAG, onto the form's live tab collection. GetPreviewImage and SetTabNames derive
 * preview names and per-item display names from the configuration type Ct, the host type Ft and
 * stud types, swallowing exceptions per node so one failure does not stop the rest.
 */
using System;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;

using System.ComponentModel;
using SoldeNor.Wpf.Extensions.ObservableCollections;
using SoldeNor.Revit.FramingExtensions4D.Forms.RP;

namespace SoldeNor.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree tab, plus the host type Ft and the configuration type Ct
    /// that GetPreviewImage and SetTabNames switch on. Each instance builds its own nodes from the
    /// field initializers below before any constructor body runs, so a factory can adjust the nodes
    /// of the instance it creates and then hand it out whole.
    /// </summary>
    public class TreeNodesInfoVM
    {
        #region Declarations
        /// <summary>
        /// Starts as FloorFrame. The host-type constructor and every factory assign Ft explicitly,
        /// so only an instance made with the bare parameterless constructor keeps this default.
        /// GetPreviewImage reads it to decide whether a Wood configuration gets the "Floor" prefix.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Left at the enum's default until a factory or SetTo assigns it; a WallFrame instance
        /// from the host-type constructor never gets it set there. GetPreviewImage chooses its
        /// file-name prefix from it, and SetTabNames passes it to GetTabName.
        /// </summary>
        Config.ConfigurationType ct;
        #endregion

        #region Properties
        public FrameHostType Ft
        {
            get { return _ft; }
            set { _ft = value; }
        }

        public Config.ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }
        /// <summary>
        /// Each node initializer resolves its caption through FramingLocalizationUtils when the
        /// instance is created, pairs it with a pack URI of an icon in this assembly's
        /// Forms/Resources/Images/Tree folder, and passes two more strings to the TreeNodeInfoVM
        /// constructor. The floor and roof factories later prepend "Floor" or "Roof" to most nodes'
        /// preview names, so the preview a node starts with acts as a suffix there.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", 
            "CommonSettings", "WallFrame");
        /// <summary>
        /// SetTo(TreeNodesInfoVM) writes through these setters on its target, which is how the
        /// host-type constructor installs a factory's nodes in place of the ones created by the
        /// initializers.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }
        /// <summary>
        /// The literal caption given here is replaced by the parameterless constructor, which every
        /// constructor of this class runs, so instances carry the host-based or roof caption
        /// instead.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", 
            "WallFraming", "OpeningFrame");
        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        /// <summary>
        /// GetPreviewImage builds per-stud preview names for both the "WindowFraming" and
        /// "OpeningFraming" tags and falls back to this node's stored preview when the stud type
        /// has no case. The floor, roof and non-wall siding factories keep this node visible.
        /// </summary>
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", 
            "WindowFraming", "WindowFraming");
        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }
        /// <summary>
        /// Hidden by the floor, roof and non-wall siding setups. The log, vertical siding and wall
        /// siding setups replace its preview with a bottom-plate-cut name, and GetPreviewImage
        /// falls back to this node's preview for door stud types it has no case for.
        /// </summary>
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", 
            "DoorFraming", "DoorFraming");
        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }
        /// <summary>
        /// Besides its own tree tab, this node's preview name is what GetPreviewImage returns when
        /// its lookup throws.
        /// </summary>
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", 
            "OpeningFraming", "OpeningFrame");
        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        /// <summary>
        /// The parameterless constructor reassigns this caption from the same key. Floor, roof, and
        /// the non-wall siding and batten setups hide the node, while log and wall siding show it.
        /// </summary>
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", 
            "LConnection", "OpeningFrame");
        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }
        /// <summary>
        /// Hidden for floor, roof and non-wall siding and batten; the nailer setup sets it hidden
        /// and then visible, leaving it shown.
        /// </summary>
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", 
            "TConnection", "OpeningFrame");
        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        /// <summary>
        /// Created with the "globalCaptionFreeEndConnection" caption, but the parameterless
        /// constructor replaces it with the "globalCaptionFConnection" string, so the latter is
        /// what every instance carries unless a factory changes it.
        /// </summary>
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", 
            "FConnection", "OpeningFrame");
        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }
        /// <summary>
        /// Log shows it; floor, roof and non-wall siding hide it. The batten non-wall setup leaves
        /// its preview as "BattenOpeningFrame" while L, T and F switch to "BattenFreeEnd".
        /// </summary>
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", 
            "VConnection", "OpeningFrame");
        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }
        /// <summary>
        /// Floor and roof show it under the floor ridge caption, log hides it, and the siding and
        /// batten setups tie its visibility to IsRidgeVisible.
        /// </summary>
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", 
            "Ridge", "OpeningFrame");
        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }
        /// <summary>
        /// The host-type constructor rewrites this node's icon for steel material and again for
        /// non-wall hosts. SetTo(collection) applies this node to tabs tagged "Nogging" and to tabs
        /// tagged "Bridging".
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", 
            "Nogging", "Nogging");
        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }
        /// <summary>
        /// Starts with the same icon as Nogging. SetTo(collection) applies it to tabs tagged
        /// "Nogging2" and "Bridging2", and the host-type constructor always resets its preview to
        /// "Bridging".
        /// </summary>
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", 
            "Nogging", "Bridging");
        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }
        /// <summary>
        /// The siding, flooring and batten setups give this node their own captions (vertical
        /// siding, longitudinal flooring, vertical nogging) and icons.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png",
            "Nogging", "SecondaryNoggingNotAlternating");
        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }
        /// <summary>
        /// Caption comes from the horizontal service holes key; SetTo(collection) matches it to
        /// tabs tagged "CutOpenings". Log and nailer hide it, and the siding tail shows it again.
        /// </summary>
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", 
            "Nogging", "HorizontalServiceHoles");
        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }
        /// <summary>
        /// Shown by the log, nailer and siding setups; floor and roof only change its icon.
        /// </summary>
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
            "Nogging", "AddHorElement");
        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }
        /// <summary>
        /// SetTo(collection) matches this node to tabs tagged "VerHoleElements", a tag that differs
        /// from the property name. Log, nailer and siding hide it.
        /// </summary>
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", 
            "Nogging", "AddVerHoles");
        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }
        /// <summary>
        /// Starts with the same VerticalHoles icon as VertHolesElements; floor and roof switch it
        /// to the DetailsOnHorizontal icon and a floor-specific caption.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", 
            "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }
        /// <summary>
        /// Floor and roof give it the floor caption key; log, nailer and siding hide it.
        /// </summary>
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", 
            "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }
        /// <summary>
        /// Floor and roof reassign its caption from the same key; log, nailer and siding show it.
        /// </summary>
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png",
            "Nogging", "AddVerElement");
        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }
        /// <summary>
        /// Log and nailer hide it and siding ties it to IsBraceVisible. The floor and roof
        /// factories leave its preview without a host prefix.
        /// </summary>
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), 
            "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }
        #endregion
        /// <summary>
        /// Runs the parameterless constructor first, then for floor and roof hosts builds a
        /// complete factory instance and copies its Ct, Ft and nodes into this one, then adjusts
        /// the two nogging nodes. Material defaults to Wood, so only an explicit Steel changes the
        /// nogging icons.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            // Any host other than WallFrame and RoofFrame takes the floor setup, and because SetTo
            // copies Ft, such an instance ends with Ft FloorFrame rather than the value passed in.
            // A WallFrame instance keeps the initializer nodes and an unassigned Ct.
            if (ft != FrameHostType.WallFrame)
            {
                // GetFloorInfo and GetRoofInfo create their instance with the parameterless
                // constructor; if they called this constructor instead, the two would call each
                // other without end.
                if (ft == FrameHostType.RoofFrame)
                    GetRoofInfo().SetTo(this);
                else
                    GetFloorInfo().SetTo(this);
            }
            // Steel switches both nogging icons to Bridging.png and Nogging's preview to
            // "Bridging". For non-wall hosts these writes land on the nodes just copied from the
            // factory, and the non-wall block below then replaces both icons again, so only wall
            // hosts keep Bridging.png.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every host and material, so for floor and roof it replaces the "Floor"- or
            // "Roof"-prefixed preview the factory gave Nogging2 with plain "Bridging".
            _nogging2.PreviewResourceImage = "Bridging";
            if (ft != FrameHostType.WallFrame)
            {
                // The enum name becomes the folder name: RoofFrame gives Tree/RoofFrame/Noging.png
                // for Nogging and Tree/RoofFrame/ContinuousNoging.png for Nogging2. Because this
                // block comes after the steel block, these icons win over Bridging.png for
                // non-wall hosts.
                string hostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
            }
        }
        /// <summary>
        /// Every constructor and factory runs this. The captions it sets read GLOBAL_STATE at
        /// creation time, so an instance reflects the global host setting at the moment it is
        /// built, not when its tree is shown.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Caption is the frame host string, a space, and the localized "Framing" word; the
            // roof check then swaps in a roof-specific caption. The host comes from GLOBAL_STATE,
            // not from Ft, which still holds its FloorFrame default while this runs.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            // Reassigns the four connection captions. The L, T and V keys match their
            // initializers, while F switches from the free-end key to "globalCaptionFConnection".
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }
        /// <summary>
        /// Builds the wood floor tree: Ft FloorFrame, Ct Wood, every icon from the Tree/FloorFrame
        /// folder, floor captions and visibility, and "Floor"-prefixed previews. The host-type
        /// constructor copies this result into its own instance for floor and for any unlisted
        /// non-wall host.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM();
            treeInfo.Ft = FrameHostType.FloorFrame;
            treeInfo.Ct = Config.ConfigurationType.Wood;

            // File names match the wall defaults but point into the FloorFrame subfolder.
            // DetailsOnStud and DetailsOnHorElements share DetailsOnHorizontal.png, and Nogging2
            // and VerticalNogging share ContinuousNoging.png.
            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";

            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";

            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";

            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";

            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";

            treeInfo.LConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";

            treeInfo.TConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";

            treeInfo.FConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";

            treeInfo.VConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";

            treeInfo.Ridge.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";

            treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";

            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";

            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";

            treeInfo.Brace.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

            treeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            treeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            treeInfo.CutOpenings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            treeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            treeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            treeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // Assigned outright rather than prefixed like the previews below.
            treeInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            // The details and service-hole nodes switch to their "...Floor" caption keys;
            // VerAdditionalElements is reassigned from the key its initializer already used.
            treeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            treeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            treeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            treeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            treeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Window and ridge shown, door and L, T and V connections hidden. FConnection and the
            // nogging, brace and additional-element nodes keep the visibility they were created
            // with.
            treeInfo.WindowFraming.IsVisible = true;
            treeInfo.DoorFraming.IsVisible = false;
            treeInfo.Ridge.IsVisible = true;
            treeInfo.LConnection.IsVisible = false;
            treeInfo.TConnection.IsVisible = false;
            treeInfo.VConnection.IsVisible = false;
            treeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Each preview below becomes "Floor" followed by its current value, so a node whose
            // preview was X ends up with "FloorX"; running this twice on the same instance would
            // stack the prefix.
            string fileNamePrefix = "Floor";
            treeInfo.WallFraming.PreviewResourceImage = fileNamePrefix + treeInfo.WallFraming.PreviewResourceImage;
            treeInfo.WindowFraming.PreviewResourceImage = fileNamePrefix + treeInfo.WindowFraming.PreviewResourceImage;
            treeInfo.DoorFraming.PreviewResourceImage = fileNamePrefix + treeInfo.DoorFraming.PreviewResourceImage;
            treeInfo.OpeningFraming.PreviewResourceImage = fileNamePrefix + treeInfo.OpeningFraming.PreviewResourceImage;
            treeInfo.LConnection.PreviewResourceImage = fileNamePrefix + treeInfo.LConnection.PreviewResourceImage;
            treeInfo.TConnection.PreviewResourceImage = fileNamePrefix + treeInfo.TConnection.PreviewResourceImage;
            treeInfo.FConnection.PreviewResourceImage = fileNamePrefix + treeInfo.FConnection.PreviewResourceImage;
            treeInfo.VConnection.PreviewResourceImage = fileNamePrefix + treeInfo.VConnection.PreviewResourceImage;
            treeInfo.Ridge.PreviewResourceImage = fileNamePrefix + treeInfo.Ridge.PreviewResourceImage;
            treeInfo.Nogging.PreviewResourceImage = fileNamePrefix + treeInfo.Nogging.PreviewResourceImage;
            treeInfo.Nogging2.PreviewResourceImage = fileNamePrefix + treeInfo.Nogging2.PreviewResourceImage;
            treeInfo.VerticalNogging.PreviewResourceImage = fileNamePrefix + treeInfo.VerticalNogging.PreviewResourceImage;
            // Assigns Brace its own value, so Brace's preview stays without the prefix.
            treeInfo.Brace.PreviewResourceImage = treeInfo.Brace.PreviewResourceImage;
            return treeInfo;
        }
        /// <summary>
        /// Roof counterpart of GetFloorInfo: same structure with the Tree/RoofFrame folder, Ft
        /// RoofFrame and the "Roof" preview prefix. Its captions reuse the floor keys for ridge,
        /// details and service holes, so those nodes read the same in roof and floor trees.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM();
            treeInfo.Ft = FrameHostType.RoofFrame;
            treeInfo.Ct = Config.ConfigurationType.Wood;
            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";

            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";

            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";

            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";

            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";

            treeInfo.LConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";

            treeInfo.TConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";

            treeInfo.FConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";

            treeInfo.VConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";

            treeInfo.Ridge.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";

            treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";

            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";

            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";

            treeInfo.Brace.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";

            treeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            treeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            treeInfo.CutOpenings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            treeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            treeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            treeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // Assigned outright; the other previews below get the prefix instead.
            treeInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            treeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            treeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            treeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            treeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            treeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Same visibility pattern as the floor tree: window and ridge shown, door and L, T and
            // V hidden.
            treeInfo.WindowFraming.IsVisible = true;
            treeInfo.DoorFraming.IsVisible = false;
            treeInfo.Ridge.IsVisible = true;
            treeInfo.LConnection.IsVisible = false;
            treeInfo.TConnection.IsVisible = false;
            treeInfo.VConnection.IsVisible = false;
            treeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Each preview below becomes "Roof" followed by its current value, so a preview X ends
            // up as "RoofX".
            string fileNamePrefix = "Roof";
            treeInfo.WallFraming.PreviewResourceImage = fileNamePrefix + treeInfo.WallFraming.PreviewResourceImage;
            treeInfo.WindowFraming.PreviewResourceImage = fileNamePrefix + treeInfo.WindowFraming.PreviewResourceImage;
            treeInfo.DoorFraming.PreviewResourceImage = fileNamePrefix + treeInfo.DoorFraming.PreviewResourceImage;
            treeInfo.OpeningFraming.PreviewResourceImage = fileNamePrefix + treeInfo.OpeningFraming.PreviewResourceImage;
            treeInfo.LConnection.PreviewResourceImage = fileNamePrefix + treeInfo.LConnection.PreviewResourceImage;
            treeInfo.TConnection.PreviewResourceImage = fileNamePrefix + treeInfo.TConnection.PreviewResourceImage;
            treeInfo.FConnection.PreviewResourceImage = fileNamePrefix + treeInfo.FConnection.PreviewResourceImage;
            treeInfo.VConnection.PreviewResourceImage = fileNamePrefix + treeInfo.VConnection.PreviewResourceImage;
            treeInfo.Ridge.PreviewResourceImage = fileNamePrefix + treeInfo.Ridge.PreviewResourceImage;
            treeInfo.Nogging.PreviewResourceImage = fileNamePrefix + treeInfo.Nogging.PreviewResourceImage;
            treeInfo.Nogging2.PreviewResourceImage = fileNamePrefix + treeInfo.Nogging2.PreviewResourceImage;
            treeInfo.VerticalNogging.PreviewResourceImage = fileNamePrefix + treeInfo.VerticalNogging.PreviewResourceImage;
            // Assigns Brace its own value, leaving its preview unprefixed as in the floor tree.
            treeInfo.Brace.PreviewResourceImage = treeInfo.Brace.PreviewResourceImage;

            return treeInfo;
        }
        #region LOG
        /// <summary>
        /// Builds the wood-log tree on a WallFrame instance with the default Wood material, so Ft
        /// is WallFrame and the constructor's wall nogging setup applies, including Nogging2's
        /// "Bridging" preview. The siding factory starts from this result, and vertical siding and
        /// batten start from siding.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            treeInfo.Ct = Config.ConfigurationType.WoodLog;

            // Icons come from the Tree/Log folder; CommonSettings gets the "LogWallFrame" preview
            // and most other nodes get "LogOpeningFrame".
            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            treeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";

            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

            treeInfo.LConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            treeInfo.TConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            treeInfo.FConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            treeInfo.VConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            treeInfo.Ridge.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";


            // Nogging2's icon set here is replaced near the end of this method by the generic
            // Tree/Noging.png, so only that later value survives.
            treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A fixed literal rather than a localized caption; the siding factory replaces it.
            treeInfo.Nogging.DisplayName = "Wood Log";
            treeInfo.Brace.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log visibility: brace, ridge, cut openings, details and vertical holes hidden; all
            // four connections and both additional-element nodes shown.
            treeInfo.Brace.IsVisible = false;
            treeInfo.Ridge.IsVisible = false;
            treeInfo.LConnection.IsVisible = true;
            treeInfo.TConnection.IsVisible = true;
            treeInfo.VConnection.IsVisible = true;
            treeInfo.FConnection.IsVisible = true;
            treeInfo.CutOpenings.IsVisible = false;
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;

            // The door preview switches from "LogOpeningFrame" to the bottom-plate-cut name, and
            // all four connections share the "LogOpeningFrame" preview.
            treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Overrides the Log/Noging.png set earlier, so Nogging2 ends with the generic nogging
            // icon.
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return treeInfo;
        }
        #endregion

        #region Nailer
        /// <summary>
        /// Builds on a WallFrame instance and takes Ct from the caller, so GetPreviewImage's prefix
        /// follows cf; values with no case there give no prefix. Icons come from Tree/Nail; apart
        /// from CommonSettings, previews keep their wall defaults.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            treeInfo.Ct = cf;

            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            treeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            treeInfo.WallFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";

            treeInfo.LConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            treeInfo.TConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            treeInfo.FConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            treeInfo.VConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            treeInfo.Ridge.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            treeInfo.Brace.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            // Nogging follows IsHorizontalNoggingVisible, which hides it when the concrete tool is
            // active unless OPEN_ALL_TREE is set, while Nogging2 is always shown.
            treeInfo.Brace.IsVisible = false;
            treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);
            treeInfo.Nogging2.IsVisible = true;
            // TConnection is written twice in this block; the final true is what callers see.
            treeInfo.TConnection.IsVisible = false;
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.CutOpenings.IsVisible = false;
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;
            treeInfo.TConnection.IsVisible = true;

            return treeInfo;

        }
        #endregion
        #region SIDING
        /// <summary>
        /// Chains log, then siding with the same ft, then these overrides, so non-wall hosts get
        /// the flooring layout plus the changes here. Ct becomes VerticalSiding only after
        /// GetSidingInfo returns, so the visibility choices made inside it ran with Ct Siding.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM treeInfo = GetSidingInfo(ft);
            treeInfo.Ct = Config.ConfigurationType.VerticalSiding;
            treeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            treeInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // The door preview uses the vertical-siding bottom-plate-cut name, and the opening and
            // L, T and F connection previews share "VerticalSidingOpeningFrame".
            treeInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            // VerticalNogging's icon is assigned twice and VerticalNoging.png wins; CommonSettings
            // reuses that same icon.
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return treeInfo;
        }

        /// <summary>
        /// Builds on the log tree, switching Ct to Siding. Non-wall hosts get the flooring layout,
        /// wall hosts get the siding layout, and a shared tail then sets visibility for both.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM treeInfo = GetLogInfo(ft);
            treeInfo.Ct = Config.ConfigurationType.Siding;
            treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // The siding caption for Nogging; the non-wall branch below replaces it with the
            // transverse flooring caption.
            treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Roofing");
            treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            // Non-wall hosts use "Floor" unless the host is RoofFrame, so any other non-wall host
            // takes the Floor folders. RoofFrame, for example, gives
            // Tree/Roof_Flooring/Common_Settings.png.
            if (ft != FrameHostType.WallFrame)
            {
                //FLOORING
                string hostPrefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    hostPrefix = "Roof";
                }

                treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Common_Settings.png";
                treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                treeInfo.WallFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Wall_Framing.png";
                treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Window_Framing.png";
                treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Door_Framing.png";
                treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Opening_Framing.png";
                treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

                treeInfo.LConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\L_Connections.png";
                treeInfo.TConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\T_Connections.png";
                treeInfo.FConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Free_End_Connection.png";
                treeInfo.VConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\V_Connections.png";
                treeInfo.Ridge.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Ridge.png";
                // Both nogging nodes reuse the flooring folder's Common_Settings icon, and their
                // previews are "LogOpeningFrame".
                treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Common_Settings.png";
                treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Common_Settings.png";

                treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\FLFlooring.png";

                // A fixed literal caption, unlike the localized flooring captions below.
                treeInfo.Nogging2.DisplayName = "Flooring";
                treeInfo.Brace.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Flooring\\Bracing.png";
                treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Flooring visibility: wall, window, free end, Nogging2 and VerticalNogging shown;
                // door, L, V, T and brace hidden; ridge and Nogging follow the concrete-tool
                // check.
                treeInfo.WallFraming.IsVisible = true;
                treeInfo.WindowFraming.IsVisible = true;
                treeInfo.DoorFraming.IsVisible = false;
                treeInfo.LConnection.IsVisible = false;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.VConnection.IsVisible = false;
                treeInfo.TConnection.IsVisible = false;
                treeInfo.Nogging2.IsVisible = true;
                treeInfo.Brace.IsVisible = false;
                treeInfo.VerticalNogging.IsVisible = true;
                treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);
                // The vertical nogging node becomes longitudinal flooring and Nogging becomes
                // transverse flooring.
                treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the "<prefix>Frame" folders, the same ones
                // GetFloorInfo and GetRoofInfo use, for example Tree/FloorFrame/AddVer.png.
                treeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "Frame\\AddVer.png";
                treeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "Frame\\AddHor.png";
                treeInfo.CutOpenings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "Frame\\CutOpenings.png";
            }
            else
            {
                // Wall siding: VerticalNogging's icon is assigned twice and
                // VerticalSiding/VerticalNoging.png wins.
                treeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                // Nogging2 switches from "LogOpeningFrame" to the "NoggingNotAlternating" preview.
                treeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                // These repeat the door and connection previews GetLogInfo already set.
                treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // L, F and T shown; VConnection keeps the visibility GetLogInfo gave it.
                treeInfo.LConnection.IsVisible = true;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.TConnection.IsVisible = true;
            }
            // The tail runs for both branches. CutOpenings is shown again after log hid it, the
            // additional-element nodes are shown, and the details and vertical-holes nodes are
            // hidden. Ridge is recomputed with the same result as inside the branches, and Brace
            // follows IsBraceVisible.
            treeInfo.CutOpenings.IsVisible = true;
            treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.Brace.IsVisible = IsBraceVisible(treeInfo.Ct);
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;
            return treeInfo;
        }

        /// <summary>
        /// Returns whatever IsConcreteVisible returns.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// Returns whatever IsConcreteVisible returns.
        /// </summary>
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// Returns whatever IsConcreteVisible returns.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// True when the concrete tool is not active. When it is active, the result is true only if
        /// OPEN_ALL_TREE is set; for example, concrete tool on and OPEN_ALL_TREE off gives false,
        /// which hides ridge, brace and horizontal nogging in the siding, batten and nailer trees.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        #endregion
        /// <summary>
        /// Builds on the siding tree with Ct Batting, so GetPreviewImage uses the "Batten" prefix.
        /// The "Roofing" caption set here is replaced in both branches below: "Batten" for non-wall
        /// hosts and the localized horizontal nailer caption for walls.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM treeInfo = GetSidingInfo(ft);
            treeInfo.Ct = Config.ConfigurationType.Batting;
            treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            treeInfo.Nogging.DisplayName = "Roofing";
            // Opening, nogging and connection previews all become "BattenOpeningFrame" before the
            // host branches refine them.
            treeInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // Non-wall hosts take icons from "<prefix>_Batten", with the prefix Floor unless the
            // host is RoofFrame; a roof gives Tree/Roof_Batten/Ridge.png. VerticalNogging uses the
            // "<prefix>Frame" ContinuousNoging icon instead.
            if (ft != FrameHostType.WallFrame)
            {
                string hostPrefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    hostPrefix = "Roof";
                }
                treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Common_Settings.png";
                treeInfo.WallFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Wall_Framing.png";
                treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Window_Framing.png";
                treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Door_Framing.png";
                treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Opening_Framing.png";

                treeInfo.LConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\L_Connections.png";
                treeInfo.TConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\T_Connections.png";
                treeInfo.FConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Free_End_Connection.png";
                treeInfo.VConnection.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\V_Connections.png";
                treeInfo.Ridge.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Ridge.png";
                treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Noging.png";
                treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Noging.png";
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "Frame\\ContinuousNoging.png";
                treeInfo.Brace.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostPrefix + "_Batten\\Bracing.png";

                // L, T and F previews become "BattenFreeEnd", while VConnection keeps
                // "BattenOpeningFrame". Nogging2 is hidden and VerticalNogging shown, and
                // visibility not set here is inherited from the siding flooring setup.
                treeInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                treeInfo.Nogging.DisplayName = "Batten";
                treeInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.WallFraming.IsVisible = true;
                treeInfo.LConnection.IsVisible = false;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.TConnection.IsVisible = false;
                treeInfo.Nogging2.IsVisible = false;
                treeInfo.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall battens: Nogging and Nogging2 get the horizontal nailer captions. Nogging's
                // icon is assigned twice and HorizontalNailer/Noging.png wins; CommonSettings
                // reuses that icon.
                treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                treeInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                treeInfo.Nogging.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                treeInfo.Nogging2.ResourceImage = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                treeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                treeInfo.LConnection.IsVisible = true;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
            }

            // Runs for both branches and replaces the siding or flooring caption GetSidingInfo
            // gave this node.
            treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return treeInfo;
        }
        /// <summary>
        /// Copies Ct, Ft and all twenty node properties onto the target; a null target leaves
        /// everything unchanged. The host-type constructor uses this to take over a floor or roof
        /// factory's setup.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }
        /// <summary>
        /// Pushes each node's caption, icon and visibility onto the first tab in TreeTabs whose TAG
        /// matches. Each lookup has its own try, so one failing node does not stop the rest. A null
        /// collection makes every lookup throw and be caught, so nothing changes. A missing tag is
        /// skipped, and for duplicate tags only the first tab is updated.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
                }
                catch
                { }
                // Tabs tagged "Bridging" and "Bridging2" receive the Nogging and Nogging2 nodes,
                // so a tree that tags its nogging tabs either way gets the same caption and icon.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
                }
                catch
                { }
                // The tab tag here is "VerHoleElements", not the property name VertHolesElements.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
                catch
                { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
                catch
                { }
            }
            catch
            { }
        }
        /// <summary>
        /// Copies the caption to Name and the icon to ImageResourceName; the preview name is not
        /// pushed. A null tab is skipped. A null node throws on its first read, before anything is
        /// assigned, and the exception is swallowed.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // With OPEN_ALL_TREE set, the tab's current visibility is left untouched, so
                    // every tab stays as the tree already shows it.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns a preview resource name (not a pack URI) built from a configuration prefix and a
        /// stud-specific base name. For example, Ct Siding with tag "DoorFraming" and HeaderStud
        /// gives "LogDoorFraming_Header", and Ct Batting with tag "WindowFraming" and KingStud
        /// gives "BattenWindowFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, Classes.Mark.StudType studType)
        {
            string fileNamePrefix = "";
            // WoodLog and Siding share "Log". Wood gets "Floor" on any non-wall host, roof
            // included, and nothing on walls. Configuration types without a case, such as a
            // nailer's cf, give an empty prefix.
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    fileNamePrefix = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    fileNamePrefix = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    fileNamePrefix = "Batten";
                    break;
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        fileNamePrefix = "Floor";
                    }
                    break;
            }
            try
            {
                switch (tag)
                {
                    // Unmatched stud types return the WindowFraming node's stored preview, which
                    // carries whatever prefix its factory gave it rather than fileNamePrefix.
                    case "OpeningFraming":
                    case "WindowFraming":
                        {
                            switch (studType)
                            {
                                case Classes.Mark.StudType.KingStud:
                                    return fileNamePrefix +"WindowFraming_King_Studs";
                                case Classes.Mark.StudType.TrimmerStud:
                                    return fileNamePrefix +"WindowFraming_Trimmer_Studs";
                                case Classes.Mark.StudType.TopTrimmerStud:
                                    return fileNamePrefix + "WindowFraming_Top_Trimmer_Studs";
                                case Classes.Mark.StudType.BottomCripleStud:
                                    return fileNamePrefix + "WindowFraming_Bottom_Cripple_Studs";
                                case Classes.Mark.StudType.TopCrippleStud:
                                    return fileNamePrefix + "WindowFraming_Top_Cripple_Studs";
                                case Classes.Mark.StudType.BottomTrimmerStud:
                                    return fileNamePrefix + "WindowFraming_Bottom_Trimmer_Studs";
                                case Classes.Mark.StudType.SillStud:
                                    return fileNamePrefix +"WindowFraming_Sill";
                                case Classes.Mark.StudType.HeaderStud:
                                case Classes.Mark.StudType.TopSupportHeaderStud:
                                    return fileNamePrefix +"WindowFraming_Header";
                            }
                            return WindowFraming.PreviewResourceImage;
                        }
                    // The door branch has no cases for bottom cripple or bottom trimmer studs, so
                    // those fall back to the DoorFraming node's preview. Its sill case reuses the
                    // window sill name.
                    case "DoorFraming":
                        {
                            switch (studType)
                            {
                                case Classes.Mark.StudType.KingStud:
                                    return fileNamePrefix + "DoorFraming_King_Studs";
                                case Classes.Mark.StudType.TrimmerStud:
                                    return fileNamePrefix + "DoorFraming_Trimmer_Studs";
                                case Classes.Mark.StudType.TopTrimmerStud:
                                    return fileNamePrefix + "DoorFraming_Top_Trimmer_Studs";
                                case Classes.Mark.StudType.TopCrippleStud:
                                    return fileNamePrefix + "DoorFraming_Top_Cripple_Studs";
                                case Classes.Mark.StudType.SillStud:
                                    return fileNamePrefix + "WindowFraming_Sill";
                                case Classes.Mark.StudType.HeaderStud:
                                case Classes.Mark.StudType.TopSupportHeaderStud:
                                    return fileNamePrefix +"DoorFraming_Header";
                            }
                            return DoorFraming.PreviewResourceImage;
                        }
                    // Every other tag, including null, lands here and is resolved by stud type
                    // alone, except bottom plates and noggings.
                    default:
                        {
                            switch (studType)
                            {
                                case Classes.Mark.StudType.TopStud:
                                    return fileNamePrefix + "WallFraming_Top_Plate";
                                case Classes.Mark.StudType.BottomStud:
                                    // The bottom-plate variant depends on the exact tag text,
                                    // including the double underscore in "Bottom_Plate__Not_Cut";
                                    // Ct Batting with "Bottom_Plate_Cut" gives
                                    // "BattenWallFraming_Bottom_Plate_Cut". Any other tag takes
                                    // the plain bottom plate.
                                    switch (tag)
                                    {
                                        case "Bottom_Plate_Cut":
                                            return fileNamePrefix + "WallFraming_Bottom_Plate_Cut";
                                        case "Bottom_Plate__Not_Cut":
                                            return fileNamePrefix + "WallFraming_Bottom_Plate__Not_Cut";
                                        default:
                                            return fileNamePrefix + "WallFraming_Bottom_Plate";
                                    }
                                // The tag itself is the base name: Ct WoodLog with tag "Nogging"
                                // gives "LogNogging", and a Wood wall frame gives just "Nogging".
                                case Classes.Mark.StudType.NoggingStud:
                                    return fileNamePrefix + tag;
                                case Classes.Mark.StudType.VerticalStud:
                                    return fileNamePrefix + "WallFraming_Vertical_Stud";
                                // WallEndFEnd and every stud type not listed share the prefixed
                                // "OpeningFrame" preview.
                                case Classes.Mark.StudType.WallEndFEnd:
                                default:
                                    return fileNamePrefix + "OpeningFrame";
                            }
                        }
                }
            }
            catch
            { }
            // Every path inside the switch returns, so this line runs only when that code throws
            // and the exception is caught.
            return OpeningFraming.PreviewResourceImage;

        }
        /// <summary>
        /// Renames every provider item in the tabs from its stud type and configuration, adding
        /// index suffixes for nogging items, and goes one level into nested collections of
        /// double-tab opening providers. A null collection does nothing. Each tab has its own try,
        /// so a failing tab does not stop the next.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var rtab in treeTabs)
                    {
                        try
                        {
                            // Null tabs and tabs without a RuleParamProvider are passed over; the
                            // switch is the body of this if.
                            if (rtab?.RuleParamProvider is not null)
                                switch (rtab.TAG)
                                {
                                    // This continue applies to the foreach over tabs, so tabs with
                                    // these tags keep every name, nested ones included.
                                    case "DetailsOnHorElements":
                                    case "VerHoleElements":
                                    case "DetailsOnStud":
                                    case "AdditionalDetails":
                                    case "HorAdditionalElements":
                                        {
                                            continue;
                                        }
                                    default:
                                        {
                                            foreach (var it in rtab.RuleParamProvider)
                                            {
                                                // Items tagged CustomDisplayName are skipped
                                                // entirely, including the nested step below.
                                                if (it.TAG == "CustomDisplayName")
                                                {
                                                    continue;
                                                }
                                                // Items with these three tags keep their own names
                                                // but still go through the nested step below.
                                                if (it.TAG != "CustomHeaderSill" && it.TAG != "JoinedOpeningBottomTrimmer" && it.TAG != "JoinedTrimmerCustomType")
                                                {
                                                    // GetTabName returns the stud-type name when it can,
                                                    // otherwise the item's GroupName. A NoggingInfoVM
                                                    // then gets the suffix
                                                    // GetRomanNumberFromIndexSkipFirst returns for its
                                                    // Index, a NoggingBlockVm gets its GetIndexString,
                                                    // and any other item gets the bare name.
                                                    var tabName = GetTabName(Ct, it.TAG, it.GroupName, it.StudsType, mt);

                                                    if (it is NoggingInfoVM nIVm)
                                                    {
                                                        it.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nIVm.Index);
                                                    }
                                                    else if (it  is NoggingBlockVm bVm)
                                                    {
                                                        it.DisplayName = tabName + bVm.GetIndexString();
                                                    }
                                                    else
                                                    {
                                                        it.DisplayName = tabName;
                                                    }
                                                }

                                                //check next level 
                                                if (it is DoubleTabOpeningRuleParameterProviderBase dor)
                                                {
                                                    // An exception here ends the nested pass for this
                                                    // provider only; the outer loop carries on with its
                                                    // next item.
                                                    try
                                                    {
                                                        foreach (RuleParameterExtended rule in dor.RuleParameters)
                                                        {
                                                            if (rule.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> lst)
                                                            {
                                                                foreach (var item in lst)
                                                                {
                                                                    if (item != null)
                                                                    {
                                                                        // The nested filter skips only CustomHeaderSill and
                                                                        // CustomDisplayName, so nested items tagged
                                                                        // JoinedOpeningBottomTrimmer or
                                                                        // JoinedTrimmerCustomType are renamed, unlike at the
                                                                        // top level.
                                                                        switch (item.TAG)
                                                                        {
                                                                            case "CustomHeaderSill":
                                                                            case "CustomDisplayName":
                                                                                {
                                                                                    // This continue moves on to the next item of the
                                                                                    // nested collection.
                                                                                    continue;
                                                                                }
                                                                        }
                                                                        // Naming follows the same rule as the top level: the
                                                                        // stud-type name or GroupName, plus the index suffix
                                                                        // for nogging and block items.
                                                                        var subTabName = GetTabName(Ct, item.TAG, item.GroupName, item.StudsType, mt);

                                                                        if (item is NoggingInfoVM nIVm2)
                                                                        {
                                                                            item.DisplayName = subTabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nIVm2.Index);
                                                                        }
                                                                        else if (item is NoggingBlockVm bVm2)
                                                                        {
                                                                            item.DisplayName = subTabName + bVm2.GetIndexString();
                                                                        }
                                                                        else
                                                                        {
                                                                            item.DisplayName = subTabName;
                                                                        }

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }

                                            }
                                            break;
                                        }
                                }

                        }
                        catch
                        { }
                    }
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Returns StudTypeUtilities.GetEnumName's result only when the stud type is not INVALID
        /// and that result is not blank; otherwise, or if the lookup throws, the caller's default
        /// (the item's GroupName) comes back unchanged. For example, an INVALID stud type always
        /// yields the GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, Classes.Mark.StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != Classes.Mark.StudType.INVALID)
                {
                    var enumName = Classes.Mark.StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(enumName))
                    {
                        return enumName;
                    }
                }
            }
            catch
            { }

            return defaultValue;
        }
    }
}
