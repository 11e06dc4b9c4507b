/*
 * Enums that describe the outcomes of batch saves and price updates: the overall status, the kind
 * of conflict, the reason a change was skipped, and where a price match was found.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public enum BatchSaveStatus
{
    Success,
    NotFound,
    VersionConflict,
    PropertyConflict,
    Error
}

public enum BatchConflictType
{
    VersionMismatch,
    PropertyMismatch
}

public enum SkippedChangeReason
{
    UnknownReference
}

public enum PriceUpdateMatchStatus
{
    NotFound,
    FoundInProductRegister,
    FoundInPriceBank
}
