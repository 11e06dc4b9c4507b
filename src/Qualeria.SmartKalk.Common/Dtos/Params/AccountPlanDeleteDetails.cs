/*
 * Carries the selector, delete flag and transaction id for an account plan delete.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class AccountPlanDeleteDetails
{
    // Delete parameters
    public string ItemSelector { get; set; }
    public bool DeleteItems { get; set; }
    public string TransactionId { get; set; }
}
