/*
 * Stand-in for Xamarin.Android's Android.App.Application.Context, Android.Content.Context,
 * Android.OS.Environment and Java.IO.File, which can't be had here: only the members that
 * ImageService_Android names. The app's external files live in the personal folder ($HOME).
 */
using System.IO;

namespace Android.App
{
	public static class Application
	{
		public static Android.Content.Context Context { get; } = new Android.Content.Context();
	}
}

namespace Android.Content
{
	public class Context
	{
		public Java.IO.File GetExternalFilesDir(string type)
		{
			var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create), type ?? "");
			Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}
	}
}

namespace Android.OS
{
	public static class Environment
	{
		public static string DirectoryPictures => "Pictures";
	}
}

namespace Java.IO
{
	public class File : System.IDisposable
	{
		internal File(string path) => Path = path;

		public File(File dir, string name) => Path = System.IO.Path.Combine(dir.Path, name);

		public string Path { get; }

		public void Dispose()
		{
		}
	}
}
