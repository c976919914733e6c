/*
 * Stand-in for Xamarin.Android's Android.Media API (ExifInterface, Orientation), which can't be had
 * here: only the members that ImageService_Android names. The EXIF orientation is read through
 * SkiaSharp's codec, whose origins have the EXIF numbers.
 */
using SkiaSharp;

namespace Android.Media
{
	public enum Orientation
	{
		Undefined = 0,
		Normal = 1,
		FlipHorizontal = 2,
		Rotate180 = 3,
		FlipVertical = 4,
		Transpose = 5,
		Rotate90 = 6,
		Transverse = 7,
		Rotate270 = 8
	}

	public class ExifInterface
	{
		public const string TagOrientation = "Orientation";

		readonly int _orientation;

		public ExifInterface(string filename)
		{
			using (var codec = SKCodec.Create(filename))
				_orientation = codec == null ? 0 : (int)codec.EncodedOrigin;
		}

		public int GetAttributeInt(string tag, int defaultValue) => tag == TagOrientation && _orientation != 0 ? _orientation : defaultValue;
	}
}
