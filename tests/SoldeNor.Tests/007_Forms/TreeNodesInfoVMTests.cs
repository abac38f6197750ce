/*
 * Tests the view model that supplies names, tree images, preview image names and visibility for
 * configuration tree nodes. Nodes come either from the constructor, given a host type and an
 * optional material, or from static builders for log, nailer, siding, vertical siding and batten
 * configurations. Results can also depend on the static GLOBAL_STATE and
 * GLOBAL_SETTINGS.OPEN_ALL_TREE, which the tests set first. SetTo copies node data onto tree tabs
 * matched by TAG. GetPreviewImage joins a configuration prefix, a tab name and a stud type into a
 * preview name. SetTabNames names rule-parameter providers by stud type and index.
 */
using Autodesk.Revit.DB.Structure;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SoldeNor.Revit.FramingExtensions4D.Classes.Framing.Logic.Processed;
using SoldeNor.Revit.FramingExtensions4D.Classes.Mark;
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;
using SoldeNor.Revit.FramingExtensions4D.Config;
using SoldeNor.Revit.FramingExtensions4D.Forms;
using SoldeNor.Revit.FramingExtensions4D.Forms.RP;
using SoldeNor.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace SoldeNor.Tests.Forms
{
    public class TreeNodesInfoVMTests
    {
        /// <summary>
        /// Prefix of every expected tree image path.
        /// </summary>
        private const string Tree = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        /// <summary>
        /// Resets the static globals for each test; OPEN_ALL_TREE goes back to false because two
        /// tests turn it on, and it would otherwise reveal hidden nodes in later tests.
        /// </summary>
        public TreeNodesInfoVMTests()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.WALL;
            GLOBAL_STATE.MATERIAL = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void HostTypes_GiveTheirNamesAndImages_SteelGivesBridging()
        {
            // A wall frame uses the base tree folder and the plain names.
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal(("Wall Framing", "Window Framing", "Common Settings"), (wall.WallFraming.DisplayName, wall.WindowFraming.DisplayName, wall.CommonSettings.DisplayName));
            Assert.Equal(Tree + "Noging.png", wall.Nogging.ResourceImage);

            // A floor frame puts images in a FloorFrame subfolder, adds Floor in front of preview
            // names, shows Ridge as Rim Joist, and hides door framing and L connections.
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Assert.Equal(FrameHostType.FloorFrame, floor.Ft);
            Assert.Equal(Tree + "FloorFrame\\Wall_Framing.png", floor.WallFraming.ResourceImage);
            Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);
            Assert.Equal(("FloorOpeningFrame", "FloorWallFrame"), (floor.WallFraming.PreviewResourceImage, floor.CommonSettings.PreviewResourceImage));
            Assert.Equal(("Rim Joist", false, false), (floor.Ridge.DisplayName, floor.DoorFraming.IsVisible, floor.LConnection.IsVisible));

            // The global host type is set to roof to match the constructor argument, then put back
            // to wall before the steel case.
            GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.ROOF;
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
            Assert.Equal(("Rafters and Plates", Tree + "RoofFrame\\Bracing.png"), (roof.WallFraming.DisplayName, roof.Brace.ResourceImage));

            GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.WALL;
            // With steel as the material, both nogging nodes become bridging: both use
            // Bridging.png and the preview name is Bridging.
            var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal((Tree + "Bridging.png", "Bridging"), (steel.Nogging.ResourceImage, steel.Nogging.PreviewResourceImage));
            Assert.Equal(Tree + "Bridging.png", steel.Nogging2.ResourceImage);
        }

        [Fact]
        public void ConfigurationBuilders_GiveTheirNodes()
        {
            // The log builder names Nogging Wood Log and uses the Log prefix and folder; it hides
            // bracing and cut openings but keeps L connections.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            Assert.Equal((ConfigurationType.WoodLog, "Wood Log", "LogWallFrame"), (log.Ct, log.Nogging.DisplayName, log.CommonSettings.PreviewResourceImage));
            Assert.Equal((false, true, false), (log.Brace.IsVisible, log.LConnection.IsVisible, log.CutOpenings.IsVisible));
            Assert.Equal(Tree + "Log\\Door_Framing.png", log.DoorFraming.ResourceImage);

            // The nailer builder takes its configuration type as an argument and takes images from
            // the Nail folder; bracing is hidden while nogging and T connections stay visible.
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Siding);
            Assert.Equal((ConfigurationType.Siding, false, true, true), (nailer.Ct, nailer.Brace.IsVisible, nailer.Nogging.IsVisible, nailer.TConnection.IsVisible));
            Assert.Equal(Tree + "Nail\\Ridge.png", nailer.Ridge.ResourceImage);

            // On a wall, the siding nodes read Roofing and Vertical Siding.
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal((ConfigurationType.Siding, "Roofing", "Vertical Siding"), (siding.Ct, siding.Nogging.DisplayName, siding.VerticalNogging.DisplayName));
            Assert.Equal((true, true, true), (siding.LConnection.IsVisible, siding.CutOpenings.IsVisible, siding.Brace.IsVisible));

            // The same builder on a floor switches to flooring names and Floor_Flooring images,
            // and hides the L connection.
            var flooring = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal(("Transverse Flooring", "Longitudinal Flooring", "Flooring"), (flooring.Nogging.DisplayName, flooring.VerticalNogging.DisplayName, flooring.Nogging2.DisplayName));
            Assert.Equal((Tree + "Floor_Flooring\\FLFlooring.png", false), (flooring.VerticalNogging.ResourceImage, flooring.LConnection.IsVisible));

            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal((ConfigurationType.VerticalSiding, "VerticalSidingWallFrame"), (vertical.Ct, vertical.CommonSettings.PreviewResourceImage));
            Assert.Equal(Tree + "VerticalSiding\\VerticalNoging.png", vertical.VerticalNogging.ResourceImage);

            // A roof batten calls Nogging Batten and hides Nogging2, while a wall batten calls
            // Nogging Horizontal Nailer.
            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.RoofFrame);
            Assert.Equal((ConfigurationType.Batting, "Batten", "Vertical Nogging", false), (batten.Ct, batten.Nogging.DisplayName, batten.VerticalNogging.DisplayName, batten.Nogging2.IsVisible));
            Assert.Equal(Tree + "Roof_Batten\\Noging.png", batten.Nogging.ResourceImage);
            Assert.Equal("Horizontal Nailer", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).Nogging.DisplayName);
        }

        [Fact]
        public void ConcreteTool_HidesRidgeBraceAndNogging_UnlessOpenAllTree()
        {
            // With concrete as the global material, floor siding hides Ridge, Brace and Nogging.
            GLOBAL_STATE.MATERIAL = StructuralMaterialType.Concrete;
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal((false, false, false), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));

            // The builder is called again so the changed setting is read; with OPEN_ALL_TREE on,
            // the three nodes show despite concrete.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal((true, true, true), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));
        }

        [Fact]
        public void SetTo_TreeTabs_TakeNamesImagesAndVisibilityByTag()
        {
            // Tabs match nodes by TAG. WallFraming takes the node's name, image and visibility.
            // DoorFraming is hidden because floor frames hide that node. Bridging2 takes the
            // Nogging2 image. An unknown tag keeps its Name and gets no image.
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "WallFraming" },
                new NameIRuleParameterProviderExtended { TAG = "DoorFraming" },
                new NameIRuleParameterProviderExtended { TAG = "Bridging2" },
                new NameIRuleParameterProviderExtended { TAG = "Unknown", Name = "kept" }
            };

            floor.SetTo(tabs);

            Assert.Equal((floor.WallFraming.DisplayName, floor.WallFraming.ResourceImage, true), (tabs[0].Name, tabs[0].ImageResourceName, tabs[0].IsVisible));
            Assert.False(tabs[1].IsVisible);
            Assert.Equal(floor.Nogging2.ResourceImage, tabs[2].ImageResourceName);
            Assert.Equal(("kept", null), (tabs[3].Name, tabs[3].ImageResourceName));

            // With OPEN_ALL_TREE on, a tab whose node is hidden stays visible after a second
            // SetTo.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            tabs[1].IsVisible = true;
            floor.SetTo(tabs);
            Assert.True(tabs[1].IsVisible);
        }

        [Fact]
        public void GetPreviewImage_WindowDoorAndDefault_WithTheConfigurationPrefix()
        {
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            // Preview names join prefix, tab name and stud suffix: floor, WindowFraming and
            // KingStud give FloorWindowFraming_King_Studs. OpeningFraming with a nogging stud
            // gives the window framing preview.
            Assert.Equal("FloorWindowFraming_King_Studs", floor.GetPreviewImage("WindowFraming", StudType.KingStud));
            Assert.Equal(floor.WindowFraming.PreviewResourceImage, floor.GetPreviewImage("OpeningFraming", StudType.NoggingStud));

            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            // For a log, a door header gets its own DoorFraming name, while a vertical stud on a
            // door maps to the wall framing Bottom_Plate_Cut preview.
            Assert.Equal("LogDoorFraming_Header", log.GetPreviewImage("DoorFraming", StudType.TopSupportHeaderStud));
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.GetPreviewImage("DoorFraming", StudType.VerticalStud));

            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            // For a batten the stud type picks the result. A bottom stud gives a wall framing
            // bottom plate name, with _Cut for the Bottom_Plate_Cut tab name and without it for
            // Nogging. A nogging stud gives BattenNogging, and INVALID gives BattenOpeningFrame.
            Assert.Equal("BattenWallFraming_Bottom_Plate_Cut", batten.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
            Assert.Equal("BattenWallFraming_Bottom_Plate", batten.GetPreviewImage("Nogging", StudType.BottomStud));
            Assert.Equal("BattenNogging", batten.GetPreviewImage("Nogging", StudType.NoggingStud));
            Assert.Equal("BattenOpeningFrame", batten.GetPreviewImage("Nogging", StudType.INVALID));

            // The vertical siding prefix comes before the name, while the plain wall constructor
            // adds no prefix.
            Assert.Equal("VerticalSidingWallFraming_Top_Plate", TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.TopStud));
            Assert.Equal("WallFraming_Vertical_Stud", new TreeNodesInfoVM(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.VerticalStud));
        }

        [Fact]
        public void SetTabNames_NamesTabsByStudTypeAndNumber()
        {
            // Builds nogging-stud providers that differ only in Index, so the test can show how
            // repeats are numbered.
            NoggingInfoVM Nogging(int index) => new NoggingInfoVM { TAG = "Nogging", StudsType = StudType.NoggingStud, Index = index };
            var noggings = new[] { Nogging(0), Nogging(1), Nogging(2) };
            // A block uses Arabic numbering: Index 1 gives Nogging 2, whereas a plain nogging with
            // Index 1 gives Nogging II.
            var block = new NoggingBlockVm { TAG = "Block", StudsType = StudType.NoggingStud, Index = 1 };
            // The Custom tags used here keep the DisplayName they already have.
            var custom = new NoggingInfoVM { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "kept" };
            var nestedKing = new NoggingInfoVM { TAG = "King", StudsType = StudType.KingStud, Index = 1 };
            var nestedCustom = new NoggingInfoVM { TAG = "CustomHeaderSill", StudsType = StudType.SillStud, DisplayName = "kept" };
            // The opening takes its GroupName as its name. The providers inside its rule
            // parameter's ValueObject are named as well: nestedKing with Index 1 becomes King Stud
            // II.
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", GroupName = "Opening Group" };
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nestedKing, nestedCustom } });
            // This provider sits under the DetailsOnStud tab, which the call leaves unnamed, so it
            // keeps its name.
            var skippedTab = new NoggingInfoVM { TAG = "Skipped", StudsType = StudType.KingStud, DisplayName = "kept" };

            var noggingTab = new NameIRuleParameterProviderExtended { TAG = "Nogging", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider>() };
            foreach (var provider in new IRuleParameterExtendedProvider[] { noggings[0], noggings[1], noggings[2], block, custom, opening })
            {
                noggingTab.RuleParamProvider.Add(provider);
            }
            var detailsTab = new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { skippedTab } };

            // The Empty tab has no providers set, and the call still completes.
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(
                new ObservableCollectionEx<NameIRuleParameterProviderExtended> { noggingTab, detailsTab, new NameIRuleParameterProviderExtended { TAG = "Empty" } },
                StructuralMaterialType.Wood);

            // Index 0 gets the bare name, and later indexes add the Roman numeral for Index + 1: 1
            // gives II and 2 gives III.
            Assert.Equal(new[] { "Nogging", "Nogging II", "Nogging III" }, System.Array.ConvertAll(noggings, n => n.DisplayName));
            Assert.Equal(("Nogging 2", "kept", "Opening Group"), (block.DisplayName, custom.DisplayName, opening.DisplayName));
            Assert.Equal(("King Stud II", "kept", "kept"), (nestedKing.DisplayName, nestedCustom.DisplayName, skippedTab.DisplayName));
        }
    }
}
