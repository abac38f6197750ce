/*
 * Renames a Revit view to a prefixed name and confirms the change by reading the name back, rather
 * than trusting the setter. When asked, it retries with numbered variants until one is accepted. A
 * rename that cannot be confirmed or that throws is logged to the assembly error report and
 * returns false.
 */
namespace SoldeNor.Revit.FramingExtensions4D.Classes.WorkShop
{
    using SoldeNor.WorkshopDrawings.Assembly.Log;
    using Autodesk.Revit.DB;
    using System;
    using SoldeNor.ElementUtils;
    using Forms.AssemblyErrorReport;

    using ML = Resources.ML.SmartAssembliesML;

    public class ViewConfigItem
    {
        /// <summary>
        /// Returns true on a confirmed rename, and also when the view is null or the combined name
        /// is blank, since the rename is then skipped.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", 
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !String.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    //should we try other names if the passed one can't be set
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string OtherName = name;
                        string CorrectedWorkingName = OtherName;

                        // Strips trailing digits so numbering restarts from the text stem, for
                        // example "Section 12" becomes "Section ", and "Detail" stays "Detail".
                        for (; CorrectedWorkingName.Length > 0 && char.IsDigit(CorrectedWorkingName[CorrectedWorkingName.Length - 1]);
                            CorrectedWorkingName = CorrectedWorkingName.Substring(0, CorrectedWorkingName.Length - 1))
                        {
                        }

                        //only 50 attempts
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + OtherName);

                                // Success is judged only by reading the name back; on a match,
                                // name takes the accepted variant so the final check below
                                // compares against it.
                                if (view.GetViewName() == viewNamePrefix + OtherName)
                                {
                                    name = OtherName;
                                    break;
                                }
                                else
                                {
                                    if (CorrectedWorkingName.Length > 0 && CorrectedWorkingName[CorrectedWorkingName.Length - 1] != ' ')
                                    {
                                        CorrectedWorkingName += " ";
                                    }

                                    // Builds the next candidate from the stem with one space, for
                                    // example "Detail 1" and then "Detail 2"; a name made only of
                                    // digits leaves an empty stem, giving "1", "2" and so on.
                                    OtherName = CorrectedWorkingName + i;
                                }
                            }
                            catch
                            {
                                // After an exception, the counter is appended to the unchanged
                                // name instead, so "Section 12" becomes "Section 121".
                                OtherName = name + i;
                            }
                        }
                    }
                    else
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }

                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        //logging
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(
                                (ML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed)), viewNamePrefix + name));
                        }

                        return false;
                    }
                }
            }
            catch
            {
                // Any exception reaching this handler is logged with the requested name and
                // reported as failure.
                if (addErrorsToLog)
                {
                    AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(
                        (ML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed)), viewNamePrefix + name));
                }

                return false;
            }

            return true;
        }
    }
}
