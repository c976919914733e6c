/*
 * Looks up XAML text by key in the app's embedded string resources. A missing entry yields the key
 * itself, and a missing key yields an empty string.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Pribedor
{
    [ContentProperty ("Text")]
	public class TranslateExtension : IMarkupExtension
	{
		const string ResourceId = "Pribedor.Resources.AppResources";

		readonly CultureInfo ci;

		public string Text { get; set; }

		public TranslateExtension()
		{
		}

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			if (Text == null)
				return "";

			var translation = default(string);

			// A new ResourceManager is built on every lookup. The culture passed is the ci field.
			translation = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly).GetString(Text, ci);
			if (translation == null)
			{
				translation = Text; // fallback
            }
			return translation;
		}
	}
}
