/*
 * Navigation by page key on the NavigationPage that App gives to Initialize. Alerts, action
 * sheets and messages go through the page on top of that stack; the drawer calls open and close
 * it when it is a MasterDetailPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static Pribedor.ViewModels.ViewModelLocator;

namespace Pribedor.ViewModels
{
	/// <summary>
	/// Each page key maps to a page type through Configure. NavigateTo builds a new page of that
	/// type and pushes it onto the NavigationPage given to Initialize. Initialize must run before
	/// any other call, since every member reads that page's CurrentPage. CurrentPageKey turns the
	/// top page's type back into its key. If no configured type matches, FirstOrDefault returns a
	/// default pair, so the key is the enum's zero value. Configuring a key again replaces its
	/// type, because the indexer assigns rather than adds. PopAsync and PushAsync are not awaited,
	/// so GoBack and NavigateTo return before the page change is done.
	/// </summary>
	public class NavigationService : INavigationService
	{
		readonly Dictionary<AppPages, Type> _pagesByKey = new Dictionary<AppPages, Type>();
		NavigationPage _navigation;

		public void Configure(AppPages pageKey, Type pageType)
		{
			_pagesByKey[pageKey] = pageType;
		}

		public void Initialize(NavigationPage navigation)
		{
			_navigation = navigation;
		}

		Page CurrentPage => _navigation.CurrentPage;

		public AppPages CurrentPageKey
		{
			get
			{
				var pageType = CurrentPage?.GetType();
				return _pagesByKey.FirstOrDefault(p => p.Value == pageType).Key;
			}
		}

		public void GoBack()
		{
			_navigation.PopAsync();
		}

		public void NavigateTo(AppPages pageKey)
		{
			NavigateTo(pageKey, null);
		}

		public void NavigateTo(AppPages pageKey, object parameter)
		{
			// A key that was never configured throws KeyNotFoundException here.
			var type = _pagesByKey[pageKey];
			// A null parameter needs a parameterless constructor. Any other parameter needs a
			// public constructor that takes one argument of a matching type.
			var page = (Page)(parameter == null ? Activator.CreateInstance(type) : Activator.CreateInstance(type, parameter));
			_navigation.PushAsync(page);
		}

		public Task Alert(string alert, string message, string cancel)
		{
			return CurrentPage.DisplayAlert(alert, message, cancel);
		}

		public Task<bool> Accept(string caption, string message, string accept, string cancel)
		{
			return CurrentPage.DisplayAlert(caption, message, accept, cancel);
		}

		public void CloseDrawer()
		{
			// All three drawer calls do nothing unless the top page is itself a MasterDetailPage.
			if (CurrentPage is MasterDetailPage drawer)
				drawer.IsPresented = false;
		}

		public void ShowDrawer()
		{
			if (CurrentPage is MasterDetailPage drawer)
				drawer.IsPresented = true;
		}

		public void ToggleDrawer()
		{
			if (CurrentPage is MasterDetailPage drawer)
				drawer.IsPresented = !drawer.IsPresented;
		}

		public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] values)
		{
			return CurrentPage.DisplayActionSheet(title, cancel, destruction, values);
		}

		public void SendMessageToView(string message)
		{
			// The sender's type is inferred as Page, the static type of CurrentPage. Only
			// subscriptions made for Page senders with this message receive it.
			MessagingCenter.Send(CurrentPage, message);
		}
	}
}
