/*
 * Pairs a display name with an integer value.
 */
namespace Pribedor.Models
{
    public class NameValueInt
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
