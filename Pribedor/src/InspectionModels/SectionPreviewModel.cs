/*
 * Exposes only a settable Name as an IInspectionComponent for sections.
 */
namespace Pribedor.InspectionModels
{
    public class SectionPreviewModel: IInspectionComponent
    {
        public string Name { get; set; }
    }
}
