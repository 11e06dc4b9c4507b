/*
 * Carries one named value, with both the name and the value as plain strings.
 */
namespace Qualeria.SmartKalk.Common.Dtos
{
    public class UserValueRequest
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
