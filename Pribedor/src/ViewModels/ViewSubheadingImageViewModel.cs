/*
 * Shows a subheading's photo full size. Init gives the subheading and whether it may be edited;
 * the one edit is removing the photo.
 */
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Pribedor.InspectionModels;
using Pribedor.Interfaces;
using Pribedor.Models;
using Xamarin.Forms;

namespace Pribedor.ViewModels
{
	public class ViewSubheadingImageViewModel : BaseViewModelBase
	{
		public ViewSubheadingImageViewModel(INavigationService navigationService)
		{
			_navigationService = navigationService;
			// Init carries a pair: Item1 becomes the shown subheading and Item2 decides whether
			// the remove command acts; each Init replaces both.
			MessagingCenter.Subscribe<ViewSubheadingImageViewModel, Tuple<SubheadingModel, bool>>(this, "Init", (sender, args) =>
			{
				Subheading = args.Item1;
				CanEdit = args.Item2;
			});
		}

		private SubheadingModel _subheading;
		public SubheadingModel Subheading
		{
			get { return _subheading; }
			set
			{
				_subheading = value;
				RaisePropertyChanged("Subheading");
				// ImageSource is computed from Subheading, so bindings must be told it changed
				// too.
				RaisePropertyChanged("ImageSource");
			}
		}

		private bool _canEdit;
		public bool CanEdit
		{
			get { return _canEdit; }
			set { _canEdit = value; RaisePropertyChanged("CanEdit"); }
		}

		public string ImagePath
		{
			get
			{
				// A null subheading or an empty filename gives a null path, and ImageSource then
				// shows no image.
				if (string.IsNullOrEmpty(Subheading?.ImageFilename))
					return null;
				return DependencyService.Get<IFileSystem>().GetFilePath(Subheading.ImageFilename);
			}
		}

		public ImageSource ImageSource => ImagePath == null ? null : ImageSource.FromFile(ImagePath);

		public ICommand RemoveImageCommand => new RelayCommand(async () =>
		{
			if (!CanEdit)
				return;
			// The path must be read here, before ImageFilename is cleared; afterwards ImagePath
			// would be null.
			DependencyService.Get<IFileSystem>().Delete(ImagePath);
			Subheading.ImageFilename = string.Empty;
			Subheading.Changed = true;
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				await db.UpdateAsync(Subheading);
			}
			// With the filename now empty, ImageSource re-evaluates to null before the modal
			// closes.
			RaisePropertyChanged("ImageSource");
			CloseModal(true);
		});
	}
}
