/*
 * Shared search input: text, version, and nullable Take and Skip paging counts.
 */
namespace PriceBankService.Models.Parameters
{
    public abstract class BaseSearchParameter
    {
        public string SearchString { get; set; }
        public string Version { get; set; }
        public int? Take { get; set; }
        public int? Skip { get; set; }
    }
}
