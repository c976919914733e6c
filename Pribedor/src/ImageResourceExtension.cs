/*
 * Supplies XAML markup with embedded-resource images. It keeps one ImageSource per resource name
 * in a static dictionary shared by every use, so repeated references to a name reuse the first
 * instance.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Pribedor
{
	// You exclude the 'Extension' suffix when using in Xaml markup
	[ContentProperty ("Source")]
	public class ImageResourceExtension : IMarkupExtension
	{
		/// <summary>
		/// Static and never cleared, so entries last for the app's lifetime.
		/// </summary>
		static Dictionary<string, ImageSource> _Images = new Dictionary<string, ImageSource>();
		public string Source { get; set; }

		public object ProvideValue (IServiceProvider serviceProvider)
		{
			if (Source == null) {
				return null;
			}

			if (_Images.ContainsKey (Source))
				return _Images [Source];

			ImageSource imageSource = ImageSource.FromResource (Source);
			_Images.Add (Source, imageSource);
			return imageSource;
		}
	}
}
