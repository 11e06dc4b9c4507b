using Qualeria.SmartKalk.Common.Dtos.BuildingType;
using Qualeria.SmartKalk.Common.Dtos.Params;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Qualeria.SmartKalk.Common.Interfaces;

/// <summary>
/// Calls an external building-type API (OpenAI + own backend) and resolves
/// "kost" names to catalog entries in PriceBank and own-price.
/// </summary>
public interface IBuildingTypeSuggestionService
{
    /// <summary>
    /// Full flow: call the building-type API for suggestions, then search PriceBankApi and
    /// own-price in parallel, returning the list of matched catalog items as <see cref="Suggestion"/>.
    /// </summary>
    Task<IList<Suggestion>> FindSimilarBuildingTypesAsync(string name, string description, CancellationToken cancellationToken = default);
}
