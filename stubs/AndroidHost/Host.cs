/*
 * Stand-in for the Android host of the app (Xamarin.Forms' Android platform, which no registry
 * serves and which can't be built here). It does the host's part and no more: the platform
 * services Xamarin.Forms asks for, showing pages, and the alerts and action sheets that a user
 * would answer on the screen.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Pribedor;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
	public static class Host
	{
		/// <summary>Alerts and action sheets that wait for an answer, oldest first.</summary>
		public static readonly BlockingCollection<object> Questions = new BlockingCollection<object>();

		static bool _set, _watching;
		static int _activity;

		/// <summary>Whether a view model changed or a page came since the last call.</summary>
		public static bool Activity() => Interlocked.Exchange(ref _activity, 0) > 0;

		static void Watch(INotifyPropertyChanged source) => source.PropertyChanged += (sender, e) => Interlocked.Increment(ref _activity);

		/// <summary>Sets the platform up once, then creates the app and sends it start.</summary>
		public static App Start()
		{
			if (!_set)
			{
				_set = true;
				Device.PlatformServices = new PlatformServices();
				Device.Info = new ScreenInfo();
				Device.SetIdiom(TargetIdiom.Phone);
				DependencyService.Register<ISystemResourcesProvider, SystemResources>();
				// The app's files live in the personal folder, which Android always has.
				Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
				MessagingCenter.Subscribe<Page, AlertArguments>(Questions, Page.AlertSignalName, (page, args) => Questions.Add(args));
				MessagingCenter.Subscribe<Page, ActionSheetArguments>(Questions, Page.ActionSheetSignalName, (page, args) => Questions.Add(args));
			}
			var app = new App();
			if (!_watching)
			{
				_watching = true;
				var locator = App.Locator;
				foreach (var viewModel in new INotifyPropertyChanged[] { locator.StartPage, locator.InspectionSelection, locator.Inspection, locator.TapToEdit, locator.ViewSubheadingImage, locator.AddNarrative, locator.Settings, Pribedor.Globals.Globals.State })
					Watch(viewModel);
			}
			Application.Current = app;
			app.DescendantAdded += (sender, e) => { Interlocked.Increment(ref _activity); Show(e.Element as Page); };
			var navigation = (NavigationPage)app.MainPage;
			Show(navigation);
			Show(navigation.CurrentPage);
			// The page on top of the stack is the one on the screen: it appears, the one it covers
			// or uncovers disappears.
			var shown = navigation.CurrentPage;
			((IPageController)navigation).SendAppearing();
			EventHandler<NavigationEventArgs> switched = (sender, e) =>
			{
				((IPageController)shown).SendDisappearing();
				shown = navigation.CurrentPage;
				((IPageController)shown).SendAppearing();
			};
			navigation.Pushed += switched;
			navigation.Popped += switched;
			app.SendStart();
			return app;
		}

		/// <summary>Marks a page as shown on the screen, which lets its alerts go out.</summary>
		static void Show(Page page)
		{
			if (page != null)
				typeof(VisualElement).GetProperty("IsPlatformEnabled").SetValue(page, true);
		}

		/// <summary>
		/// Answers the oldest open question with the text of one of its buttons; an alert takes its
		/// accept button (or its only button) for a true answer, any other text for false.
		/// </summary>
		public static void Answer(string text)
		{
			var question = Questions.Take();
			if (question is AlertArguments alert)
				alert.SetResult(text == (alert.Accept ?? alert.Cancel));
			else
				((ActionSheetArguments)question).SetResult(text);
		}

		/// <summary>The value at a binding path of the source, as a binding reads it.</summary>
		public static object Eval(object source, string path)
		{
			var probe = new Probe();
			probe.SetBinding(Probe.ValueProperty, new Binding(Path(path), source: source));
			return probe.GetValue(Probe.ValueProperty);
		}

		/// <summary>Sets the value at a binding path of the source, as a two-way binding does.</summary>
		public static void Set(object source, string path, object value)
		{
			var probe = new Probe();
			probe.SetValue(Probe.ValueProperty, value);
			probe.SetBinding(Probe.ValueProperty, new Binding(Path(path), BindingMode.OneWayToSource, source: source));
		}

		/// <summary>A binding reads an index of an index only as a part of its own: a[1].[2].</summary>
		static string Path(string path) => path.Replace("][", "].[");

		class Probe : BindableObject
		{
			public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(object), typeof(Probe));
		}

		class SystemResources : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		class ScreenInfo : DeviceInfo
		{
			public override Size PixelScreenSize => new Size(1080, 1920);
			public override Size ScaledScreenSize => new Size(360, 640);
			public override double ScalingFactor => 3;
		}

		class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;
			public string RuntimePlatform => Device.Android;
			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			public void BeginInvokeOnMainThread(Action action) => action();

			public Ticker CreateTicker() => new HostTicker();

			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			public string GetHash(string input) => GetMD5Hash(input);

			public string GetMD5Hash(string input)
			{
				using (var md5 = System.Security.Cryptography.MD5.Create())
					return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input))).Replace("-", "");
			}

			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size)
				{
					case NamedSize.Micro: return 10;
					case NamedSize.Small: return 14;
					case NamedSize.Large: return 22;
					default: return 18;
				}
			}

			public Color GetNamedColor(string name) => Color.Default;

			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new System.Net.Http.HttpClient().GetStreamAsync(uri);

			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

			public void OpenUriAction(Uri uri) => Console.WriteLine("open " + uri);

			public void StartTimer(TimeSpan interval, Func<bool> callback)
			{
				Timer timer = null;
				timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
			}

			public void QuitApplication() => Environment.Exit(0);

			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));
		}

		class HostTicker : Ticker
		{
			Timer _timer;
			protected override void EnableTimer() => _timer = new Timer(_ => SendSignals(), null, 16, 16);
			protected override void DisableTimer() => _timer?.Dispose();
		}
	}
}
