/*
 * Bundles a subheading with one of five modes and an integer value.
 */
using Pribedor.InspectionModels;

namespace Pribedor.Models
{
    public class SubheadingSelect
    {
        public enum ModeEnum { Select, Edit, RatingChecked, SubheadingChecked, LongPressed }
        public SubheadingModel Context { get; set; }
        public ModeEnum Mode { get; set; }
        public int Value { get; set; }
    }
}
