/*
 * Stud kinds; each member name, prefixed with enumStudType, forms the localization key that
 * StudTypeUtilities.GetEnumName looks up.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Classes.Mark
{
    public enum StudType
    {
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        TopCrippleStud,
        BottomCripleStud,
        SillStud,
        HeaderStud,
        TopSupportHeaderStud,
        WallEndFEnd
    }
}
