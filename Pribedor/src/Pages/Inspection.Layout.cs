/*
 * Builds the inspection page's drawer and detail views in code, with controls bound to
 * binding-context properties. The detail content is a main grid with overlay grids above it, shown
 * by visibility flags, for the heading list, busy indicator and copy dialogs.
 */
using Xamarin.Forms;

using Pribedor.Controls;
using Pribedor.CustomRenderer;
using Pribedor.ValueConverters;

namespace Pribedor.Pages
{
    public partial class Inspection : MasterDetailPage
    {
        private ContentPage DrawerPage;
        private ListView lvDrawer;
        private ContentPage DetailPage;
        private InspectionFormsMenuControl FormsMenuCtrl;
        private Label LabelSectionTitle;
        private CustomButton ButtonSectionTitle;
        private Grid GridSubheadingMenus;
        /// <summary>
        /// Set only at the end of InitializeComponent from GridSubheadingMenus, so it is null
        /// before that.
        /// </summary>
        private ColumnDefinition ColumnDefSubheading;
        private ColumnDefinition ColumnDefMenuItems;
        private RowDefinition RowDefList;
        private RowDefinition RowDefArrows;
        private SubheadingListControl SubheadingListCtrl;
        private Image ImageSubheading;
        private Button ButtonImageSubheading;
        private CustomListview lvNarrative;
        private CustomButton ButtonNext;
        private CustomListview lvPreview;
        private ListView lvHeading;

        /// <summary>
        /// The templates must be in DetailPage.Resources before the selectors read them by key.
        /// Children added to MasterOuterGrid after MainGrid draw above it.
        /// </summary>
        private void InitializeComponent()
        {
            DrawerPage = new ContentPage();
            DetailPage = new ContentPage();

            Resources.Add("TrueToFalseConv", new TrueToFalseConverter());
            Resources.Add("FileToFullPathConv", new FileToFullPathConverter());
            Resources.Add("FileToImageSourceStream", new FileToImageSourceStream());
            Resources.Add("ValidStringToVisibleConv", new ValidStringToVisibleConverter());
            Resources.Add("NotValidStringToVisibleConv", new NotValidStringToVisibleConverter());
            Resources.Add("String2CharConv", new String2CharConverter());
			Resources.Add("NarrativeLabelMarginConv", new NarrativeLabelMarginConverter());
            Resources.Add("NarrativeCheckboxMarginConv", new NarrativeCheckboxMarginConverter());
			Resources.Add("NarrativeCheckboxForeMarginConv", new NarrativeCheckboxForeMarginConverter());
            Resources.Add("NarrativeCheckboxPlus1MarginConv", new NarrativeCheckboxPlus1MarginConverter());
            Resources.Add("NarrativeCheckboxPlus2MarginConv", new NarrativeCheckboxPlus2MarginConverter());
            
			DetailPage.Resources = new ResourceDictionary
			{
				{"FormTemplate", FormTemplate},
				{"HeadingTemplate", HeadingTemplate},
				{"TextTemplate", TextTemplate},
				{"SubheadingTemplate", SubheadingTemplate},
				{"SubheadingTemplateRatings", SubheadingTemplateRatings},
				{"SectionTemplate", SectionTemplate},
				{"NarrativeSelectedTemplate", NarrativeSelectedTemplate},
				{"NarrativeWithChildrenTemplate", NarrativeWithChildrenTemplate}
			};

            DetailPage.Resources.Add("InspectionComponentSelect", new Selectors.InspectionComponentSelector
            {
                formTemplate = (DataTemplate)DetailPage.Resources["FormTemplate"],
                headingTemplate = (DataTemplate)DetailPage.Resources["HeadingTemplate"],
                textTemplate = (DataTemplate)DetailPage.Resources["TextTemplate"],
                subheadingTemplate = (DataTemplate)DetailPage.Resources["SubheadingTemplate"],
                subheadingTemplateRatings = (DataTemplate)DetailPage.Resources["SubheadingTemplateRatings"],
                sectionTemplate = (DataTemplate)DetailPage.Resources["SectionTemplate"]
            });

			DetailPage.Resources.Add("NarrativeComponentSelect", new Selectors.NarrativeComponentSelector
			{
                narrativeWithChildrenTemplate = (DataTemplate)DetailPage.Resources["NarrativeWithChildrenTemplate"],
                narrativeSelectedTemplate = (DataTemplate)DetailPage.Resources["NarrativeSelectedTemplate"]
			});

            DetailPage.Resources.Add("SubheadingComponentSelect", new Selectors.SubheadingComponentSelector { });

            IsPresentedChanged += MDInspCtrl_IsPresentedChanged;

			SetValue(BackgroundColorProperty, Color.Black);

            this.Resources = Resources;
            DrawerPage.Title = "Menu";

            DrawerPage.BackgroundColor = new Color(0.0470588244497776, 0.11764705926179886, 0.1725490242242813, 1);
            DrawerPage.Padding = (Thickness)new OnPlatform<Thickness>
            {
                iOS = new Thickness(0, 20, 0, 0),
                Android = new Thickness(0, 0, 0, 0),
                WinPhone = new Thickness(0, 0, 0, 0)
            };

            Grid GridDrawerMenu = new Grid
            {
                Margin = 10,
                BackgroundColor = new Color(0.0470588244497776, 0.11764705926179886, 0.1725490242242813, 1),
                RowDefinitions =
                {
                    new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().
                        ConvertFromInvariantString("*")},
                    new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().
                        ConvertFromInvariantString("auto")}
                }
            };

            lvDrawer = new ListView();
            lvDrawer.SeparatorVisibility = SeparatorVisibility.None;
            lvDrawer.HasUnevenRows = true;
            lvDrawer.BackgroundColor = new Color(0.0470588244497776, 0.11764705926179886, 0.1725490242242813, 1);
            Grid.SetRow(lvDrawer, 0);

            lvDrawer.ItemTemplate = new DataTemplate(() =>
            {
                CustomCell cell = new CustomCell(this, DrawerPage, DetailPage);
                return cell;
            });

            GridDrawerMenu.Children.Add(lvDrawer);
            DrawerPage.Content = GridDrawerMenu;
            Master = DrawerPage;

            DetailPage.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            DetailPage.Padding = (Thickness)new OnPlatform<Thickness>
            {
                iOS = new Thickness(0, 20, 0, 0),
                Android = new Thickness(0, 0, 0, 0),
                WinPhone = new Thickness(0, 0, 0, 0)
            };

            Grid MasterOuterGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            //Main grid for the DetailPage.  Rows: Header, Forms menu, Body.
            Grid MainGrid = new Grid
            {
                BackgroundColor = Color.Black,
                VerticalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}
                }
            };

            Grid HeaderGrid = new Grid
            {
				BackgroundColor = new Color(0.2, 0.5372549295425415, 0.7803921699523926, 1),
				HeightRequest = 44,
                MinimumHeightRequest = 44,

                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(HeaderGrid, 0);

            StackLayout stackLayoutBack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start
            };

            Image imgBtnBack = new Image
            {
                Source= "backicon.png",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Scale = 0.5
            };

            CustomButton btnGoBack = new CustomButton
            {
                AutomationId = "ButtonBack",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent
            };
            btnGoBack.SetBinding(Button.CommandProperty, "GoBackCommand");

            Grid grdBtnBack = new Grid
            {
                WidthRequest = 50,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Start,
                Children = { imgBtnBack, btnGoBack }
            };
            stackLayoutBack.Children.Add(grdBtnBack);

            Image imgBookmarkActive = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = "bookmarksel.png"
            };
            imgBookmarkActive.SetBinding(IsVisibleProperty, "State.SelectedSubheading.Bookmark");

            Image imgBookmarkNotActive = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = "bookmark.png"
            };
            imgBookmarkNotActive.SetBinding(IsVisibleProperty, "State.SelectedSubheading.Bookmark", BindingMode.Default,
                new TrueToFalseConverter());
            
            CustomButton btnBookmark = new CustomButton
            {
                AutomationId = "ButtonBookmark",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
            };
            btnBookmark.SetBinding(Button.CommandProperty, "BookmarkCommand");

            Grid grdBtnBookmark = new Grid
            {
                WidthRequest = 50,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Start,
                Children = { imgBookmarkActive, imgBookmarkNotActive, btnBookmark }
            };
            stackLayoutBack.Children.Add(grdBtnBookmark);

            Label LabelHeaderTitle = new Label
            {
                TextColor = Color.White,
                FontSize = 17,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            LabelHeaderTitle.SetBinding(Label.TextProperty, new Binding("Title"));

            StackLayout stackLayoutAttachments = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End
            };

            Image imgBtnCamera = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = "camera.png"
            };

            CustomButton btnCamera = new CustomButton
            {
                BackgroundColor = Color.Transparent,
                BorderColor = Color.Transparent
            };
            btnCamera.SetBinding(CustomRenderer.CustomButton.LongPressCommandProperty, "ImageSelectCommand");
            btnCamera.SetBinding(Button.CommandProperty, "CameraCommand");

            Grid grdBtnCamera = new Grid
            {
                WidthRequest = 50,
                BackgroundColor = Color.Transparent,
                Children = { imgBtnCamera, btnCamera }
            };
            stackLayoutAttachments.Children.Add(grdBtnCamera);

            Image imgBtnMenu = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = "menu.png",
                Scale = 0.8
            };

            CustomButton btnMenu = new CustomButton
            {
                AutomationId = "ButtonMenu",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent
            };
            btnMenu.SetBinding(Button.CommandProperty, "DrawerCommand");

            Grid grdBtnMenu = new Grid //Overlapping Button && Image.
            {
                WidthRequest = 50,
                BackgroundColor = Color.Transparent,
                Children = { imgBtnMenu, btnMenu }
            };
            stackLayoutAttachments.Children.Add(grdBtnMenu); //Add menu button to the right-hand stack.

            HeaderGrid.Children.Add(stackLayoutBack); //Add back and bookmark buttons to Header.
            HeaderGrid.Children.Add(LabelHeaderTitle); //Add title to Header.
            HeaderGrid.Children.Add(stackLayoutAttachments); //Add camera and menu buttons to Header.
            MainGrid.Children.Add(HeaderGrid);
            
            FormsMenuCtrl = new InspectionFormsMenuControl
            {
                Margin = new Thickness(0, 2),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                HeightRequest = 44,
                MinimumHeightRequest = 44
            };
            Grid.SetRow(FormsMenuCtrl, 1);
            FormsMenuCtrl.SetBinding(InspectionFormsMenuControl.ItemsProperty, new Binding("State.Doc.Forms"));
            FormsMenuCtrl.SetBinding(InspectionFormsMenuControl.SelectedItemProperty, new Binding("State.SelectedForm"));
            FormsMenuCtrl.SetBinding(InspectionFormsMenuControl.CommandProperty, "SelectFormCommand");

            MainGrid.Children.Add(FormsMenuCtrl);

            #region Grid for subheading
            Grid GridSubheading = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
            };
            Grid.SetRow(GridSubheading, 2);

            #region Grid for top menu
            Grid GridTopMenu = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}
                },
                VerticalOptions = LayoutOptions.Fill
            };
            GridTopMenu.SetBinding(IsVisibleProperty, "IsInspectionVisible");

            Grid GridTopMenuBackground = new Grid
            {
                BackgroundColor = new Color(0.12941177189350128, 0.12941177189350128, 0.12941177189350128, 1),
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                Padding = new Thickness(5),
                ColumnSpacing = 0,
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
            };
            Grid.SetRow(GridTopMenuBackground, 0);

            LabelSectionTitle = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            LabelSectionTitle.SetBinding(Label.TextProperty, "State.SelectedHeading.Name");
            GridTopMenuBackground.Children.Add(LabelSectionTitle);

            ButtonSectionTitle = new CustomButton
            {
                AutomationId = "ButtonHeadings",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
            };

            ButtonSectionTitle.SetBinding(CustomRenderer.CustomButton.LongPressCommandProperty, "CopyHeadingBeginCommand");
            ButtonSectionTitle.SetBinding(CustomRenderer.CustomButton.LongPressCommandParameterProperty, "State.SelectedHeading");
            ButtonSectionTitle.SetBinding(Button.CommandProperty, "HeadingListCommand");

            GridTopMenuBackground.Children.Add(ButtonSectionTitle);
            GridTopMenu.Children.Add(GridTopMenuBackground);
            #endregion

            GridSubheadingMenus = new Grid
            {
                Padding = new Thickness(0),
                ColumnSpacing = 0,
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("2")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("10")},
                    new ColumnDefinition
                    {
                        Width = (GridLength)new OnIdiom<GridLength>
                        {
                            Phone = (GridLength) new GridLengthTypeConverter().
                                ConvertFromInvariantString("155"),
                            Tablet = (GridLength) new GridLengthTypeConverter().
                                ConvertFromInvariantString("200"),
                            Desktop = (GridLength) new GridLengthTypeConverter().
                                ConvertFromInvariantString("230"),
                        }
                    }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50")}
                }
            };
            Grid.SetRow(GridSubheadingMenus, 1);

            #region [ITEM] Grid for subheading list
            SubheadingListCtrl = new SubheadingListControl();
            Grid.SetColumn(SubheadingListCtrl, 1);
            Grid.SetRow(SubheadingListCtrl, 0);
            Grid.SetRowSpan(SubheadingListCtrl, 2);

            SubheadingListCtrl.SetBinding(SubheadingListControl.ItemsProperty, new Binding("State.Subheadings"));
            SubheadingListCtrl.SetBinding(SubheadingListControl.SelectedItemProperty, new Binding("State.SelectedSubheading"));
            SubheadingListCtrl.SetBinding(SubheadingListControl.PropertiesProperty, new Binding("State.Doc.Properties"));
            SubheadingListCtrl.SetBinding(SubheadingListControl.CommandProperty, "SubheadingSelectCommand");
            GridSubheadingMenus.Children.Add(SubheadingListCtrl);
            #endregion

            Grid GridSubheadingImage = new Grid
            {
                Padding = new Thickness(0),
                RowSpacing = 0,
                ColumnSpacing = 0,
				RowDefinitions =
				{
					new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto")},
					new RowDefinition()
				}
            };
            Grid.SetColumn(GridSubheadingImage, 3);
            Grid.SetRow(GridSubheadingImage, 0);

			ImageSubheading = new Image
			{
				HorizontalOptions = LayoutOptions.Center,
			};

			ImageSubheading.SetBinding(Image.SourceProperty, new Binding("State.SelectedSubheading.ImageFilename",
			   BindingMode.Default, new FileToFullPathConverter()));
			ImageSubheading.SetBinding(Image.IsVisibleProperty, new Binding("State.SelectedSubheading.ImageFilename",
			   BindingMode.Default, new ValidStringToVisibleConverter()));
			ImageSubheading.WidthRequest = 100;
			ImageSubheading.HeightRequest = 100;
            GridSubheadingImage.Children.Add(ImageSubheading);

            ButtonImageSubheading = new Button
            {
                AutomationId = "ButtonSubheadingImage",
                WidthRequest = 100,
                HeightRequest = 100
            };
            ButtonImageSubheading.SetBinding(Button.CommandProperty, "ImageClickedCommand");
			ButtonImageSubheading.SetBinding(Button.CommandParameterProperty, "State.SelectedSubheading");
			ButtonImageSubheading.SetBinding(IsVisibleProperty, new Binding("State.SelectedSubheading.ImageFilename",
				BindingMode.Default, new ValidStringToVisibleConverter()));
			ButtonImageSubheading.BackgroundColor = Color.Transparent;
			ButtonImageSubheading.BorderColor = Color.Transparent;
			ButtonImageSubheading.BorderWidth = 0;
            GridSubheadingImage.Children.Add(ButtonImageSubheading);

#region Grid for subheading narrative
            lvNarrative = new CustomListview
            {
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = Color.Black,
                HasUnevenRows = true,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 10, 0, 0),
            };
            Grid.SetRow(lvNarrative, 1);

            lvNarrative.ItemTemplate = (DataTemplate)DetailPage.Resources["NarrativeComponentSelect"];
            GridSubheadingImage.Children.Add(lvNarrative);
            GridSubheadingMenus.Children.Add(GridSubheadingImage);

			ButtonNext = new CustomButton
			{
				AutomationId = "ButtonNext",
				StyleId = "ButtonNext",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent
			};
            Grid.SetColumn(ButtonNext, 1);
            ButtonNext.SetBinding(Button.CommandProperty, "NextCommand");

            Grid GridButtonsBack = new Grid
            {
                BackgroundColor = Color.Black,
                Opacity = 0.8
            };
            Grid.SetColumn(GridButtonsBack, 0);
            Grid.SetColumnSpan(GridButtonsBack, 2);

            Image ImagePrevious = new Image
            {
                Source = "previous.png",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(ImagePrevious, 0);

            CustomButton ButtonPrevious = new CustomButton
            {
                AutomationId = "ButtonPrevious",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent
            };
            Grid.SetColumn(ButtonPrevious, 0);
            ButtonPrevious.SetBinding(Button.CommandProperty, "PreviousCommand");

            Image ImageNext = new Image
            {
                Source = "next.png",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(ImageNext, 1);

			Grid GridButtons = new Grid
			{
                HeightRequest = 50,
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.Fill,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50*")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50*")}
                },
				Children =
				{
					GridButtonsBack,
                    ImagePrevious,
                    ButtonPrevious,
                    ImageNext,
                    ButtonNext
				},
			};

			Grid.SetColumn(GridButtons, 3);
			Grid.SetRow(GridButtons, 1);

            GridSubheadingMenus.Children.Add(GridButtons);
            #endregion

            GridTopMenu.Children.Add(GridSubheadingMenus);
            GridSubheading.Children.Add(GridTopMenu);

            #region Cover Image area
            var GridCoverTopArea = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                RowDefinitions =
                {
                    new RowDefinition{ Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new RowDefinition{ Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("70")},
                }
            };
            GridCoverTopArea.SetBinding(IsVisibleProperty, "IsCoverImageVisible");

            var ImageCover = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(ImageCover, 0);
            ImageCover.SetBinding(IsVisibleProperty, "IsCoverImage");
            ImageCover.SetBinding(Image.SourceProperty, new Binding("State.Doc.CoverImageFile", BindingMode.Default,
                new FileToImageSourceStream()));

            GridCoverTopArea.Children.Add(ImageCover);

            var LabelNotCoverImage = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Text = "Use the CAPTURE button below to take a picture of the property.",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                BackgroundColor = Color.Transparent,
                TextColor = Color.Gray,
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetColumn(LabelNotCoverImage, 0);
            LabelNotCoverImage.SetBinding(IsVisibleProperty, new Binding("IsCoverImage", BindingMode.Default,
                new TrueToFalseConverter(), null));

            var ButtonForCoverImage = new CustomButton
            {
                Text = "Capture",
                TextColor = Color.Black,
                BorderColor = Color.Transparent,
                BackgroundColor = new Color(0.8666666746139526, 0.8666666746139526, 0.8666666746139526, 1),
                FontFamily = "Arial",
                FontSize = 16,
                Margin = new Thickness(10)
            };
            Grid.SetRow(ButtonForCoverImage, 1);
            ButtonForCoverImage.SetBinding(Button.CommandProperty, "CoverImageSelectCommand");
            
            GridCoverTopArea.Children.Add(LabelNotCoverImage);
            GridCoverTopArea.Children.Add(ButtonForCoverImage);

            GridSubheading.Children.Add(GridCoverTopArea);
            #endregion
            #region Preview Component Grid
            Grid GridPreview = new Grid
            {
                VerticalOptions = LayoutOptions.Fill
            };
            GridPreview.SetBinding(IsVisibleProperty, "IsPreviewVisible");

            lvPreview = new CustomListview
            {
				SeparatorVisibility = SeparatorVisibility.None,
				BackgroundColor = Color.Black,
				HasUnevenRows = true,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
            };
            lvPreview.ItemTemplate = (DataTemplate)DetailPage.Resources["InspectionComponentSelect"];
            GridPreview.Children.Add(lvPreview);

            ActivityIndicator actIndiPreview = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                IsRunning = true,
                HeightRequest = 80,
                BackgroundColor = Color.Transparent,
                Color = Color.White
            };
            actIndiPreview.SetBinding(IsVisibleProperty, "PreviewBusy");
            GridPreview.Children.Add(actIndiPreview);
            GridSubheading.Children.Add(GridPreview);
            #endregion
            #endregion
            MainGrid.Children.Add(GridSubheading);

            #region Heading selection
            Grid GridHeadingListBackground = new Grid
            {
                BackgroundColor = Color.Transparent
            };
            GridHeadingListBackground.SetBinding(IsVisibleProperty, new Binding("HeadingListVisible"));

            Grid GridHeadingListBack = new Grid { BackgroundColor = Color.Black, Opacity = 0.6 };
            GridHeadingListBackground.Children.Add(GridHeadingListBack);

            Grid GridHeadingList = new Grid
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(40, 50, 40, 50),
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("60")},
                }
            };

            lvHeading = new ListView()
            {
                //Control Customization
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
                //Control Position
                Margin = new Thickness(10),
                BackgroundColor = Color.White
            };
            Grid.SetRow(lvHeading, 0);

            lvHeading.ItemTemplate = new DataTemplate(() =>
            {
                HeadingCell cell = new HeadingCell(this, DetailPage, lvHeading, GridHeadingListBackground);
                return cell;
            });

			CustomButton ButtonCloseHeadings = new CustomButton
			{
                AutomationId = "ButtonCloseHeadings",
				BorderColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.End,
                Text = "Close",
				Margin = 5
			};
            Grid.SetRow(ButtonCloseHeadings, 1);
			ButtonCloseHeadings.SetBinding(Button.CommandProperty, "CloseHeadingListCommand");
            
            GridHeadingList.Children.Add(lvHeading);
            GridHeadingList.Children.Add(ButtonCloseHeadings);
            GridHeadingListBackground.Children.Add(GridHeadingList);

            ActivityIndicator actBusyIndi = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                IsRunning = true,
                HeightRequest = 80,
                BackgroundColor = Color.Transparent,
                Color = Color.White
            };
            actBusyIndi.SetBinding(ActivityIndicator.IsVisibleProperty, new Binding("Busy"));
            #endregion
            #region Copy Subheading
            Grid GridCopySubheadingBackground = new Grid
            {
                BackgroundColor = Color.Transparent
            };
            GridCopySubheadingBackground.SetBinding(IsVisibleProperty, new Binding("CopySubheadingVisible"));

            Grid GridCopySubheadingBack = new Grid { BackgroundColor = Color.Black, Opacity = 0.5 };
            GridCopySubheadingBackground.Children.Add(GridCopySubheadingBack);
            
            Grid GridCopySubheading = new Grid
            {
                BackgroundColor = new Color(0.0470588244497776, 0.11764705926179886, 0.1725490242242813, 1),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.StartAndExpand,

                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto")}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}
                }
            };

            StackLayout StackCopySubheadingName = new StackLayout
            {
                Margin = new Thickness(20, 40, 20, 50),
                Orientation = StackOrientation.Vertical
            };
            Grid.SetRow(StackCopySubheadingName, 0);
            Grid.SetColumnSpan(StackCopySubheadingName, 3);

            Label LabelCopySubheading = new Label
            {
                Text = "Copy Subheading",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                TextColor = Color.White
            };
            StackCopySubheadingName.Children.Add(LabelCopySubheading);

            Entry EditCopySubheading = new Entry { AutomationId = "EditCopySubheadingName" };
            EditCopySubheading.SetBinding(Entry.TextProperty, "CopySubheadingName");
            EditCopySubheading.BackgroundColor = Color.White;
            EditCopySubheading.TextColor = Color.Black;
			EditCopySubheading.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

            StackCopySubheadingName.Children.Add(EditCopySubheading);
            GridCopySubheading.Children.Add(StackCopySubheadingName);

            CustomButton ButtonCopySubheading = new CustomButton
            {
                AutomationId = "ButtonCopySubheading",
                HeightRequest = 50
            };
            ButtonCopySubheading.SetBinding(Button.CommandProperty, "CopySubheadingCommand");
            ButtonCopySubheading.SetBinding(Button.CommandParameterProperty, "State.SelectedSubheading");
            ButtonCopySubheading.Margin = new Thickness(20, 0, 0, 30);
            ButtonCopySubheading.Text = "Copy";
            Grid.SetColumn(ButtonCopySubheading, 0);
            Grid.SetRow(ButtonCopySubheading, 1);
            ButtonCopySubheading.TextColor = Color.Black;
            ButtonCopySubheading.BorderColor = Color.Transparent;
            ButtonCopySubheading.BackgroundColor = new Color(0.20000000298023224, 0.5372549295425415, 0.7803921699523926, 1);
            GridCopySubheading.Children.Add(ButtonCopySubheading);

            CustomButton ButtonCancelCopySubheading = new CustomButton
            {
                AutomationId = "ButtonCancelCopySubheading",
                HeightRequest = 50,
            };
            ButtonCancelCopySubheading.SetBinding(Button.CommandProperty, "CopySubheadingCancelCommand");
            ButtonCancelCopySubheading.Margin = new Thickness(0, 0, 20, 30);
            ButtonCancelCopySubheading.Text = "Cancel";
            Grid.SetColumn(ButtonCancelCopySubheading, 2);
            Grid.SetRow(ButtonCancelCopySubheading, 1);
            ButtonCancelCopySubheading.BorderColor = Color.Transparent;
            ButtonCancelCopySubheading.BackgroundColor = new Color(0.6901960968971252, 0.6901960968971252, 0.6901960968971252, 1);
            ButtonCancelCopySubheading.TextColor = Color.Black;
            GridCopySubheading.Children.Add(ButtonCancelCopySubheading);
            
            GridCopySubheadingBackground.Children.Add(GridCopySubheading);
            #endregion
            #region Copy Heading

            Grid GridCopyHeadingBackground = new Grid
            {
                BackgroundColor = Color.Transparent
            };
            GridCopyHeadingBackground.SetBinding(IsVisibleProperty, new Binding("CopyHeadingVisible"));

            Grid GridCopyHeadingBack = new Grid { BackgroundColor = Color.Black, Opacity = 0.5 };
            GridCopyHeadingBackground.Children.Add(GridCopyHeadingBack);

            Grid GridCopyHeading = new Grid
            {
                BackgroundColor = new Color(0.0470588244497776, 0.11764705926179886, 0.1725490242242813, 1),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.StartAndExpand,

                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto")}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}
                }
            };

            StackLayout StackCopyHeadingName = new StackLayout
            {
                Margin = new Thickness(20, 40, 20, 50),
                Orientation = StackOrientation.Vertical
            };
            Grid.SetRow(StackCopyHeadingName, 0);
            Grid.SetColumnSpan(StackCopyHeadingName, 3);

            Label LabelCopyHeading = new Label
            {
                Text = "Copy Heading",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                TextColor = Color.White
            };
            StackCopyHeadingName.Children.Add(LabelCopyHeading);

            Entry EditCopyHeading = new Entry();
            EditCopyHeading.SetBinding(Entry.TextProperty, "CopyHeadingName");
            EditCopyHeading.BackgroundColor = Color.White;
            EditCopyHeading.TextColor = Color.Black;
			EditCopyHeading.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Entry));

            StackCopyHeadingName.Children.Add(EditCopyHeading);
            GridCopyHeading.Children.Add(StackCopyHeadingName);
            
            CustomButton ButtonCopyHeading = new CustomButton
            {
                AutomationId = "ButtonCopyHeading",
                HeightRequest = 50
            };
            ButtonCopyHeading.SetBinding(Button.CommandProperty, "CopyHeadingCommand");
            ButtonCopyHeading.SetBinding(Button.CommandParameterProperty, "State.SelectedHeading");
            ButtonCopyHeading.Margin = new Thickness(20, 0, 0, 30);
            ButtonCopyHeading.Text = "Copy";
            Grid.SetColumn(ButtonCopyHeading, 0);
            Grid.SetRow(ButtonCopyHeading, 1);
            ButtonCopyHeading.TextColor = Color.Black;
            ButtonCopyHeading.BorderColor = Color.Transparent;
            ButtonCopyHeading.BackgroundColor = new Color(0.20000000298023224, 0.5372549295425415, 0.7803921699523926, 1);
            GridCopyHeading.Children.Add(ButtonCopyHeading);

            CustomButton ButtonCancelCopyHeading = new CustomButton
            {
                AutomationId = "ButtonCancelCopyHeading",
                HeightRequest = 50
            };
            ButtonCancelCopyHeading.SetBinding(Button.CommandProperty, "CopyHeadingCancelCommand");
            ButtonCancelCopyHeading.Margin = new Thickness(0, 0, 20, 30);
            ButtonCancelCopyHeading.Text = "Cancel";
            Grid.SetColumn(ButtonCancelCopyHeading, 2);
            Grid.SetRow(ButtonCancelCopyHeading, 1);
            ButtonCancelCopyHeading.BorderColor = Color.Transparent;
            ButtonCancelCopyHeading.BackgroundColor = new Color(0.6901960968971252, 0.6901960968971252, 0.6901960968971252, 1);
            ButtonCancelCopyHeading.TextColor = Color.Black;
            GridCopyHeading.Children.Add(ButtonCancelCopyHeading);

            GridCopyHeadingBackground.Children.Add(GridCopyHeading);
            #endregion

            MasterOuterGrid.Children.Add(MainGrid);

            //the order matters as this control needs to be on top so it gets all the selection gestures and 
            //properly hides itself automatically.
            MasterOuterGrid.Children.Add(GridHeadingListBackground);

            MasterOuterGrid.Children.Add(actBusyIndi);
            MasterOuterGrid.Children.Add(GridCopySubheadingBackground);
            MasterOuterGrid.Children.Add(GridCopyHeadingBackground);

            DetailPage.Content = MasterOuterGrid;
            Detail = DetailPage;

            ColumnDefSubheading = GridSubheadingMenus.ColumnDefinitions[1];
            ColumnDefMenuItems = GridSubheadingMenus.ColumnDefinitions[3];
            RowDefList = GridSubheadingMenus.RowDefinitions[0];
            RowDefArrows = GridSubheadingMenus.RowDefinitions[1];
        }
	}
}
