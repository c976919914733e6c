/*
 * Contract for asynchronously resizing image bytes within a maximum width and height.
 */
using System.Threading.Tasks;

namespace Pribedor.Interfaces
{
    public interface IImageService
    {
        Task<byte[]> ResizeImage(byte[] imageData, int maxWidth, int maxHeight);
    }
}
