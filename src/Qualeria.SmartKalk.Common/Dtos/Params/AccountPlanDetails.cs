/*
 * Bundles the inputs of several account plan operations, grouped by operation, in a single object.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class AccountPlanDetails
{
    // Rename parameters
    public string Number { get; set; }
    public string Name { get; set; }
    public int Level { get; set; }

    // Markup parameters
    public float? Markup { get; set; }

    // Regroup parameters
    public string ParentSelector { get; set; }

    // Delete parameters
    public string ItemSelector { get; set; }

    // Add parameters
    public bool IsNewAccount { get; set; }
    public string TransactionId { get; set; }
    public bool ApplyToMatchingLevels { get; set; }
}
