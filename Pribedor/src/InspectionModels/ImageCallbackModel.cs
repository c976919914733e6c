/*
 * Pairs an image name with its raw bytes in two public fields.
 */
namespace Pribedor.InspectionModels
{
    public class ImageCallbackModel : ModelBase
    {
        public string imageName;
        public byte[] bytes;
    }
}
