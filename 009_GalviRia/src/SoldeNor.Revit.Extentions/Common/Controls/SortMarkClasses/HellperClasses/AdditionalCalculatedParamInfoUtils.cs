/*
 * Builds placeholder parameter entries for two menu actions (pick a predefined configuration,
 * create a new shared parameter) and for a read-only computed sort mark number, tags each with a
 * fixed uid string, and lets callers recognise them by comparing a uid against the same strings.
 */
using SoldeNor.BimCore.Enums;
using SoldeNor.BimCore.Models.Parameters;
using SoldeNor.Revit.Extentions.Utilities;
using SoldeNor.ElementExtentions;
using Autodesk.Revit.DB;

namespace SoldeNor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;

///<summary>Вспомогательный класс для длополнительных параметров расчета номера сорт марки</summary>
public static class AdditionalCalculatedParamInfoUtils
{
    public static ParamInfo ConstructByConfigurationParamInfo() =>
        new(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration",
            "<Select Predefined Configuration with Parameter>"));

    public static ParamInfo ConstructCreateSharedParamParamInfo() =>
        new(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem",
            "<Create New Shared Parameter>"));

    /// <summary>
    /// Same uid as the ParamInfo variant, so IsCreateSharedParamGuid matches either; Virtual with
    /// StorageType.None marks it as holding no value.
    /// </summary>
    public static ParameterInfo ConstructCreateSharedParamParameterInfo() =>
        new(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"),
            StorageType.None)
            {Virtual = true, Uid = CreateSharedParamGuid};

    /// <summary>
    /// Integer and read-only because the number is computed, not entered.
    /// </summary>
    public static ParamInfo ConstructSortMarkNumberParameterData() => new()
    {
        Uid = CalculatedSortMarkParamGuid,
        Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
        Source = ParameterSource.Project,
        ParamStorageType = StorageType.Integer,
        IsReadOnly = true
    };

    /// <summary>
    /// Plain case-sensitive string equality, so the same guid in lowercase does not match, and a
    /// null uid gives false.
    /// </summary>
    public static bool IsByConfigParam(this string uid) => uid == ByConfigParamGuid;

    public static bool IsCreateSharedParamGuid(this string uid) => uid == CreateSharedParamGuid;

    public static bool IsCalculatedSortMarkParamGuid(this string uid) => uid == CalculatedSortMarkParamGuid;

    /// <summary>
    /// These are mutable static fields, and the constructors and checks read them at call time.
    /// </summary>
    public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";

    public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";

    public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
}
