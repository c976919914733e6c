/*
 * Contract for inspection components, which expose only a read-write name.
 */
namespace Pribedor.InspectionModels
{
    public interface IInspectionComponent
    {
        string Name { get; set; }
    }
}
