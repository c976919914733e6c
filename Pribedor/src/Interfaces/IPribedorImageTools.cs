/*
 * Contract for synchronously resizing image bytes and for measuring image size from bytes or from
 * a file.
 */
using Xamarin.Forms;

namespace Pribedor.Interfaces
{
    public interface IPribedorImageTools
    {
        byte[] ResizeImage(byte[] imageData, float width, float height);

        Size GetImageSize(byte[] imageData);

        Xamarin.Forms.Size GetImageSizeFromFile(string filename);
    }
}
