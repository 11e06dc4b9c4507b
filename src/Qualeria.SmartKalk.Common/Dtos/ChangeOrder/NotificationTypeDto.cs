/*
 * Notification type linked to a contract type by id; Name and ParagraphReference are required
 * members, so every object initializer must set them.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ChangeOrder;

public class NotificationTypeDto
{
    public int Id { get; set; }

    public int ContractTypeId { get; set; }

    public required string Name { get; set; }

    public required string ParagraphReference { get; set; }
}
