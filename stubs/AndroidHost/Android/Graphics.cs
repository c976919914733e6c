/*
 * Stand-in for Xamarin.Android's Android.Graphics API (BitmapFactory, Bitmap, Matrix), which can't
 * be had here: only the members that ImageService_Android and PribedorImageTools_Android name. The
 * decoding, sampling, scaling, rotating and JPEG encoding are handed on to SkiaSharp.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics
{
	public static class BitmapFactory
	{
		public class Options
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutHeight { get; set; }
			public int OutWidth { get; set; }
		}

		/// <summary>
		/// Decodes at once on the caller's thread, unlike Xamarin.Android, which decodes on another
		/// thread.
		/// </summary>
		public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length, Options opts) =>
			Task.FromResult(DecodeByteArray(data, offset, length, opts));

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts) =>
			Decode(SKCodec.Create(new MemoryStream(data, offset, length)), opts);

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

		public static Bitmap DecodeFile(string pathName, Options opts) => Decode(SKCodec.Create(pathName), opts);

		public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

		/// <summary>Gives only the size when asked to, else the picture scaled down by the sample size.</summary>
		static Bitmap Decode(SKCodec codec, Options opts)
		{
			if (codec == null)
				return null;
			using (codec)
			{
				if (opts != null && opts.InJustDecodeBounds)
				{
					opts.OutWidth = codec.Info.Width;
					opts.OutHeight = codec.Info.Height;
					return null;
				}
				var bitmap = SKBitmap.Decode(codec);
				// Any sample size above 1 divides width and height, so 3 turns 900 pixels into
				// 300, while Android first rounds it down to a power of two and gives 450.
				int sample = Math.Max(1, opts?.InSampleSize ?? 1);
				if (sample > 1)
				{
					var info = bitmap.Info.WithSize(Math.Max(1, bitmap.Width / sample), Math.Max(1, bitmap.Height / sample));
					var scaled = bitmap.Resize(info, new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear));
					bitmap.Dispose();
					bitmap = scaled;
				}
				if (opts != null)
				{
					opts.OutWidth = bitmap.Width;
					opts.OutHeight = bitmap.Height;
				}
				return new Bitmap(bitmap);
			}
		}
	}

	public class Bitmap : IDisposable
	{
		public enum CompressFormat { Jpeg }

		readonly SKBitmap _bitmap;

		internal Bitmap(SKBitmap bitmap) => _bitmap = bitmap;

		public int Width => _bitmap.Width;
		public int Height => _bitmap.Height;

		/// <summary>
		/// The format argument is ignored and JPEG is always written, unlike Android, which encodes
		/// in the format it is given.
		/// </summary>
		public bool Compress(CompressFormat format, int quality, Stream stream) => _bitmap.Encode(stream, SKEncodedImageFormat.Jpeg, quality);

		public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream) => Task.FromResult(Compress(format, quality, stream));

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
			new Bitmap(src._bitmap.Resize(src._bitmap.Info.WithSize(dstWidth, dstHeight),
				filter ? new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear) : new SKSamplingOptions(SKFilterMode.Nearest)));

		/// <summary>The part (x, y, width, height) of the source drawn through the matrix, moved back to the origin.</summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			var bounds = m.Value.MapRect(SKRect.Create(width, height));
			var result = new SKBitmap(source._bitmap.Info.WithSize((int)Math.Round(bounds.Width), (int)Math.Round(bounds.Height)));
			using (var canvas = new SKCanvas(result))
			{
				canvas.SetMatrix(SKMatrix.CreateTranslation(-bounds.Left, -bounds.Top).PreConcat(m.Value));
				canvas.ClipRect(SKRect.Create(width, height));
				canvas.DrawBitmap(source._bitmap, -x, -y);
			}
			return new Bitmap(result);
		}

		public void Recycle() => _bitmap.Dispose();

		public void Dispose() => _bitmap.Dispose();
	}

	public class Matrix : IDisposable
	{
		internal SKMatrix Value = SKMatrix.Identity;

		public bool PreRotate(float degrees)
		{
			Value = Value.PreConcat(SKMatrix.CreateRotationDegrees(degrees));
			return true;
		}

		public void Dispose()
		{
		}
	}
}
