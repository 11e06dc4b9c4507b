/*
 * Classifies parsed NS 3459 documents by their concrete generated type: the root's type gives the
 * project type, and the project's type tells whether it is the process-based variant.
 */
using Qualeria.Calculation.IO.Common.NS3459.V2012;

namespace Qualeria.Calculation.IO.Common.NS3459.V2012;

public static class Extensions
{
    public static NS3459ProjectType GetProjectType(this INS3459Root item)
    {
        // Null or any root outside the four listed types falls through to Unknown.
        return item switch
        {
            nstAvregning => NS3459ProjectType.AccountSettlement,
            nstPrisforesporsel => NS3459ProjectType.Tender,
            nstPristilbud => NS3459ProjectType.Quotation,
            nstProsjektdata => NS3459ProjectType.ProjectData,
            _ => NS3459ProjectType.Unknown
        };
    }

    public static bool IsProcessBased(this INS3459Prosjekt item)
    {
        // False for null and for non-process projects such as nstProsjektNSProsjektdata.
        return item is nstProsjektProsessAvregning || item is nstProsjektProsessPrisforesporsel ||
               item is nstProsjektProsessPristilbud || item is nstProsjektProsessProsjektdata;
    }
}
