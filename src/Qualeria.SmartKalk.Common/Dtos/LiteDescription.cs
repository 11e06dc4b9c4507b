/*
 * Holds one item's description with internal and external comments; its Id and ItemId are kept as
 * strings.
 */
namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteDescription
    {
        public string Id { get; set; }
        public string ItemId { get; set; }
        public string Description { get; set; }
        public string InternalComments { get; set; }
        public string ExternalComments { get; set; }
    }
}
