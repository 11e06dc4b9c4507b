/*
 * Abstract base with the identity and name fields that BuildingSearch, ElementSearch, PostSearch
 * and the other search documents share.
 */
namespace PriceBankService.Models
{
    public abstract class BaseSearch
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
        public string ExternalId { get; set; }
        public string InternalId { get; set; }
    }
}
