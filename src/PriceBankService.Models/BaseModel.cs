/*
 * Common identity fields inherited by Element, Post, Resource and other model classes.
 */
namespace PriceBankService.Models
{
    public class BaseModel
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public string InternalId { get; set; }
    }
}
