/*
 * Checks how part-configuration tabs choose their pack-URI images from the static GLOBAL_STATE
 * host type and material, comparing TabInnerImage (the _2D file) and TabOutterImage (the _3D file)
 * with full expected paths. The tabs are driven through their WPF commands: mouse enter and leave
 * swap images and raise PropertyChanged, add and remove commands call WeakAction callbacks, and
 * CanExecute follows WeakFunc predicates. One test switches the UI culture to check localized file
 * names.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Autodesk.Revit.DB.Structure;
using SoldeNor.CommonControls.UI.TreeConfiguration.Classes;
using SoldeNor.Revit.FramingExtensions4D.Classes.Framing.Logic.Processed;
using SoldeNor.Revit.FramingExtensions4D.Classes.Utils;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SoldeNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using SoldeNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using SoldeNor.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace SoldeNor.Tests.Forms
{
    public class TabProviderTests
    {
        private const string Resources = "pack://application:,,,/SoldeNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";
        /// <summary>
        /// Filled by the add and remove actions in the order they run; xUnit builds a new instance
        /// per test, so each test gets a fresh list.
        /// </summary>
        private readonly List<string> _calls = new List<string>();
        /// <summary>
        /// The WeakFunc predicates read this flag on every CanExecute call, so flipping it changes
        /// both commands' answers without rebuilding the tab.
        /// </summary>
        private bool _canAdd = true;

        /// <summary>
        /// GLOBAL_STATE is static and outlives a test instance, so each test starts from wall and
        /// wood; otherwise the theory's roof and steel cases would carry over into later tests.
        /// </summary>
        public TabProviderTests()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.WALL;
            GLOBAL_STATE.MATERIAL = StructuralMaterialType.Wood;
        }

        /// <summary>
        /// Expected folders: wall with wood keeps Images, wall with steel gives ImagesM, floor with
        /// wood gives ImagesFloorWood, roof with steel gives ImagesFloorMetal. The parts prefix
        /// stays in front: wall, steel and NonSheathingParts\ give Resources +
        /// NonSheathingParts\ImagesM\Tabs\T\Tab_2D.png.
        /// </summary>
        [Theory]
        [InlineData(FRAME_HOST_TYPE.WALL, StructuralMaterialType.Wood, "", "Images")]
        [InlineData(FRAME_HOST_TYPE.WALL, StructuralMaterialType.Steel, "", "ImagesM")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "", "ImagesFloorWood")]
        [InlineData(FRAME_HOST_TYPE.ROOF, StructuralMaterialType.Steel, "", "ImagesFloorMetal")]
        [InlineData(FRAME_HOST_TYPE.WALL, StructuralMaterialType.Steel, "NonSheathingParts\\", "ImagesM")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "NonSheathingParts\\", "ImagesFloorWood")]
        [InlineData(FRAME_HOST_TYPE.ROOF, StructuralMaterialType.Steel, "NonSheathingParts\\", "ImagesFloorMetal")]
        public void TabImages_FollowHostTypeAndTool(FRAME_HOST_TYPE host, StructuralMaterialType material, string parts, string folder)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.MATERIAL = material;
            var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Resources + parts + "Images\\Tabs\\T\\", BaseImageName = "Tab" };

            tab.SetDefaultImages();

            Assert.Equal(Resources + parts + folder + "\\Tabs\\T\\Tab_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + parts + folder + "\\Tabs\\T\\Tab_3D.png", tab.TabOutterImage);
        }

        [Fact]
        public void MouseOverCaption_ShowsItsImages_LeavingRestoresDefaults()
        {
            var tab = new SheatingDimensionsTabProvider();
            var changed = new List<string>();
            tab.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            string path = Resources + "Images\\Tabs\\SheatingDimensions\\SheathingDimensionsTree_Tab1";

            // The caption's DisplayImage goes onto the 2D name and DisplayImageSecondary onto the
            // 3D name, so Width and Depth give ..._Tab1_2D_Width.png and ..._Tab1_3D_Depth.png.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Width", DisplayImageSecondary = "Depth" });
            Assert.Equal((path + "_2D_Width.png", path + "_3D_Depth.png"), (tab.TabInnerImage, tab.TabOutterImage));
            Assert.Contains("TabInnerImage", changed);
            Assert.Contains("TabOutterImage", changed);

            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal((path + "_2D.png", path + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
            Assert.Equal("Sheathing Dimensions", tab.DisplayName);
        }

        [Fact]
        public void AddRemoveCommands_RunTheirActions_EnabledByTheirChecks()
        {
            var data = new object();
            // The built tab carries the tag, display name and data given to the builder; for the
            // tag Nailing the inner image comes from the CNC folder.
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Nailing").SetDisplayName("CNC Nailing").SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => _calls.Add("add " + t.TAG)))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => _calls.Add("remove " + t.TAG))).Build();

            Assert.Equal(("Nailing", "CNC Nailing", data), (tab.TAG, tab.DisplayName, tab.Data));
            Assert.EndsWith("CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
            // Each command passes the tab itself to its action, so every recorded entry carries
            // the TAG; the list order shows add ran before remove.
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            Assert.Equal(new[] { "add Nailing", "remove Nailing" }, _calls);

            // The third and fourth constructor arguments serve as the add and remove CanExecute
            // checks.
            var point = new PointSideFacesTab(null, null, new WeakFunc<bool>(() => _canAdd), new WeakFunc<bool>(() => !_canAdd));
            Assert.Equal((true, false), (point.AddTabCommand.CanExecute(null), point.RemoveTabCommand.CanExecute(null)));
            _canAdd = false;
            Assert.Equal((false, true), (point.AddTabCommand.CanExecute(null), point.RemoveTabCommand.CanExecute(null)));
        }

        [Fact]
        public void PointTabs_InnerImageUsesTheLocalizedFileName()
        {
            // CurrentUICulture belongs to the test thread, so it is saved here and restored in
            // finally, even when an assertion fails.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.EndsWith("\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", new PointEndFacesTab(null, null, null, null).TabInnerImage);

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                // Under de-DE the file name gets _de before the extension; under en-US it has no
                // suffix.
                Assert.EndsWith("\\Tabs\\PointSideFacesTree_Tab1_2D_X_de.png", new PointSideFacesTab(null, null, null, null).TabInnerImage);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
