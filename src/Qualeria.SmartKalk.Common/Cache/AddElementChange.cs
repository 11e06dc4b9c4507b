/*
 * Adds an ElementId to the shared fields of the add-item change.
 */
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddElementChange : AddCalculationItemChange
{
    public Guid ElementId { get; set; }
}
