/*
 * A queued change for one menu item that flags whether its number changed or it was deleted, with
 * the related calculation edges attached.
 */
using Qualeria.Calculation.Common.Interfaces;
using Qualeria.Calculation.Common.Menu;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Cache;

public class ModifyMenuNumberChange : CachedChange
{
    public MenuItem MenuItem { get; set; }
    public bool IsNumberChanged { get; set; }
    public bool IsDeleted { get; set; }
    public IEnumerable<ICalculationEdge> Edges { get; set; }
}
