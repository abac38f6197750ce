/*
 * Checks the placeholder parameter entries that AdditionalCalculatedParamInfoUtils builds, each
 * tied to its own GUID constant, the string extensions that recognise those constants, and the
 * text form of RadiatorSymbolInfo.
 */
using Autodesk.Revit.DB;
using SoldeNor.BimCore.Enums;
using SoldeNor.Revit.Extentions.Calculate.Heating;
using SoldeNor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using Xunit;

namespace SoldeNor.Tests.GalviRia
{
    public class GalviRiaTests
    {
        [Fact]
        public void AdditionalCalculatedParamInfoUtils_SpecialEntries()
        {
            // Each placeholder pairs its GUID constant with an angle-bracketed label.
            var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            Assert.Equal((AdditionalCalculatedParamInfoUtils.ByConfigParamGuid, "<Select Predefined Configuration with Parameter>"), (byConfig.Uid, byConfig.Name));

            var createShared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            Assert.Equal((AdditionalCalculatedParamInfoUtils.CreateSharedParamGuid, "<Create New Shared Parameter>"), (createShared.Uid, createShared.Name));

            // The parameter-info form of the create entry has no storage type and is marked
            // Virtual.
            var createSharedInfo = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
            Assert.Equal((AdditionalCalculatedParamInfoUtils.CreateSharedParamGuid, "<Create New Shared Parameter>", StorageType.None, true),
                (createSharedInfo.Uid, createSharedInfo.Name, createSharedInfo.StorageType, createSharedInfo.Virtual));

            // The sort mark entry is a read-only integer project parameter.
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            Assert.Equal((AdditionalCalculatedParamInfoUtils.CalculatedSortMarkParamGuid, "Sort Mark Number", ParameterSource.Project, StorageType.Integer, true),
                (sortMark.Uid, sortMark.Name, sortMark.Source, sortMark.ParamStorageType, sortMark.IsReadOnly));
        }

        [Fact]
        public void AdditionalCalculatedParamInfoUtils_EachCheckKnowsOnlyItsUid()
        {
            // The last entry matches none of the constants, so every check must return false for
            // it; each check is true only at its own index.
            string[] uids = { AdditionalCalculatedParamInfoUtils.ByConfigParamGuid, AdditionalCalculatedParamInfoUtils.CreateSharedParamGuid, AdditionalCalculatedParamInfoUtils.CalculatedSortMarkParamGuid, "other" };

            Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(uids, uid => uid.IsByConfigParam()));
            Assert.Equal(new[] { false, true, false, false }, System.Array.ConvertAll(uids, uid => uid.IsCreateSharedParamGuid()));
            Assert.Equal(new[] { false, false, true, false }, System.Array.ConvertAll(uids, uid => uid.IsCalculatedSortMarkParamGuid()));
        }

        [Fact]
        public void RadiatorSymbolInfo_ToString_ShowsIdPowerAndLength()
        {
            // ToString joins the symbol id, power and length as key=value pairs separated by
            // semicolons: id 42, power 800 and length 2 give symbolId=42;Power=800;Length=2.
            var info = new RadiatorSymbolInfo(new FamilySymbol(new ElementId(42)), 800, 2);

            Assert.Equal("symbolId=42;Power=800;Length=2", info.ToString());
        }
    }
}
