using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Qualeria.Calculation.Common.Fast
{
    /// <summary>
    /// The converters a Fast calculation is written and read with. None reads an item or an edge
    /// itself, so shared items keep their $id/$ref identity.
    /// </summary>
    public static class FastJsonConverters
    {
        public static IEnumerable<JsonConverter> GetAll()
        {
            // Enums are stored by name, so renumbering a member does not change a file's meaning.
            yield return new StringEnumConverter();
        }
    }
}
