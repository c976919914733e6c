/*
 * Contract for picking pictures through a dialog, which returns either a path or the image bytes,
 * and for reading and writing text files by name.
 */
using System.Threading.Tasks;

namespace Pribedor.Interfaces
{
    /// <summary>
    /// show my picture
    /// </summary>
    public interface IOpenMyPictures
    {
        Task<string> ShowMyPicturesDialog();
        //图片文件的完整路径
        Task<string> GetSelectedImageFilename();

        Task<byte[]> SelectPictureDialog();

        void WriteAllText(string txt, string filename);

        Task<string> ReadAllText(string filename);
    }
}
