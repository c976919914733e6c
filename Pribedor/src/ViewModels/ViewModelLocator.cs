/*
 * Hands out the one view model of each page from SimpleIoc (their INavigationService comes from
 * the registration App makes) and names every page by an AppPages key. None is what SaveState
 * stores for the start page.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Ioc;
using Pribedor.Pages;
using Xamarin.Forms;

namespace Pribedor.ViewModels
{
	public class ViewModelLocator
	{
		public enum AppPages
		{
			None,
			Start,
			InspectionSelection,
			Inspection,
			TapToEdit,
			ViewSubheadingImage,
			AddNarrative,
			Settings
		}

		static readonly Dictionary<Type, Type> _pageTypes = new Dictionary<Type, Type>
		{
			{ typeof(StartPageViewModel), typeof(StartPage) },
			{ typeof(InspectionSelectionViewModel), typeof(InspectionSelectionPage) },
			{ typeof(InspectionViewModel), typeof(Inspection) },
			{ typeof(TapToEditViewModel), typeof(TapToEditPage) },
			{ typeof(ViewSubheadingImageViewModel), typeof(ViewSubheadingImagePage) },
			{ typeof(AddNarrativeViewModel), typeof(AddNarrativePage) },
			{ typeof(SettingsViewModel), typeof(SettingsPage) }
		};

		static ViewModelLocator()
		{
			SimpleIoc.Default.Register<StartPageViewModel>();
			SimpleIoc.Default.Register<InspectionSelectionViewModel>();
			SimpleIoc.Default.Register<InspectionViewModel>();
			SimpleIoc.Default.Register<TapToEditViewModel>();
			SimpleIoc.Default.Register<ViewSubheadingImageViewModel>();
			SimpleIoc.Default.Register<AddNarrativeViewModel>();
			SimpleIoc.Default.Register<SettingsViewModel>();
		}

		/// <summary>
		/// A new page of the kind that shows the given view model; the page binds it itself.
		/// </summary>
		public static Page Page(BaseViewModelBase viewModel)
		{
			return (Page)Activator.CreateInstance(_pageTypes[viewModel.GetType()]);
		}

		public StartPageViewModel StartPage => SimpleIoc.Default.GetInstance<StartPageViewModel>();

		public InspectionSelectionViewModel InspectionSelection => SimpleIoc.Default.GetInstance<InspectionSelectionViewModel>();

		public InspectionViewModel Inspection => SimpleIoc.Default.GetInstance<InspectionViewModel>();

		public TapToEditViewModel TapToEdit => SimpleIoc.Default.GetInstance<TapToEditViewModel>();

		public ViewSubheadingImageViewModel ViewSubheadingImage => SimpleIoc.Default.GetInstance<ViewSubheadingImageViewModel>();

		public AddNarrativeViewModel AddNarrative => SimpleIoc.Default.GetInstance<AddNarrativeViewModel>();

		public SettingsViewModel Settings => SimpleIoc.Default.GetInstance<SettingsViewModel>();
	}
}
