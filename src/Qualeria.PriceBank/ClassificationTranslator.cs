/*
 * Resolves display names for chapter, milestone and building-part ids, using three dictionaries
 * passed in at construction, each mapping a Guid to an (id, code, name) tuple. Each getter returns
 * only the name part, or null when no entry is found.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.PriceBank
{
    public class ClassificationTranslator
    {
        IDictionary<Guid, (Guid id, string code, string name)> _chapters;
        IDictionary<Guid, (Guid id, string code, string name)> _milestones;
        IDictionary<Guid, (Guid id, string code, string name)> _buildingParts;

        /// <summary>
        /// The dictionaries are kept by reference, so entries the caller adds or removes later show
        /// up in the lookups.
        /// </summary>
        public ClassificationTranslator(
            IDictionary<Guid, (Guid id, string code, string name)> chapters,
            IDictionary<Guid, (Guid id, string code, string name)> milestones,
            IDictionary<Guid, (Guid id, string code, string name)> buildingParts)
        {
            _chapters = chapters;
            _milestones = milestones;
            _buildingParts = buildingParts;
        }

        public string GetChapterName(Guid? chapterId)
        {
            // A null id is looked up as Guid.Empty, so it yields a name only if a dictionary holds
            // an entry under that key.
            if (_chapters.TryGetValue(chapterId ?? Guid.Empty, out var item))
                return item.name;
            return null;
        }

        public string GetMilestoneName(Guid? milestoneId)
        {
            if (_milestones.TryGetValue(milestoneId ?? Guid.Empty, out var item))
                return item.name;
            return null;
        }

        public string GetBuildingPartName(Guid? buildingPartId)
        {
            if (_buildingParts.TryGetValue(buildingPartId ?? Guid.Empty, out var item))
                return item.name;
            return null;
        }
    }
}
