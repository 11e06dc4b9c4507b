using Qualeria.Calculation.Common.Fast.DTOs;
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Cache;

/// <summary>
/// Snapshot of one calculation plus the queue of edits not yet saved, scoped to a single company.
/// </summary>
public class CachedCalculation
{
    public CachedCalculation(FastCalculation calculation, Guid companyId)
    {
        // A new TransactionId is made per cache entry, so each rebuilt snapshot counts as a new
        // client data version.
        TransactionId = Guid.NewGuid();
        Calculation = calculation;
        IsNew = false;
        IsOffer = false;
        // Changes is a FIFO queue, so edits come out in the order they were queued; later edits
        // may rely on items added by earlier ones.
        Changes = new Queue<CachedChange>();
        CompanyId = companyId;
        CopyMenuOnSave = false;
        // Created is set in UTC when the snapshot is built, not when the calculation was first
        // stored.
        CalculationInfo = new CalculationInfo
        {
            Created = DateTime.UtcNow
        };
    }
    /// <summary>
    /// Company Id of this CachedCalculation.
    /// </summary>
    public Guid CompanyId { get; private set; }
    /// <summary>
    ///  Transaction Id of this client data version.
    /// </summary>
    public Guid TransactionId { get; private set; }
    /// <summary>
    /// Holds calculation data snapshot.
    /// </summary>
    public FastCalculation Calculation { get; private set; }
    /// <summary>
    /// Holds more detailed calculation data snapshot.
    /// </summary>
    public CalculationInfo CalculationInfo { get; set; }
    /// <summary>
    /// Determines whether current snapshot is a new calculation or is it a snapshot of existing calculation.
    /// </summary>
    public bool IsNew { get; set; }
    /// <summary>
    /// Determines whether current snapshot is an offer copy of existing calculation or is it a snapshot  existing snapshot.
    /// </summary>
    public bool IsOffer { get; set; }
    /// <summary>
    /// Cached changes.
    /// </summary>
    public Queue<CachedChange> Changes { get; private set; }
    /// <summary>
    /// Determines whether menu on save
    /// </summary>
    public bool CopyMenuOnSave { get; set; }
}
