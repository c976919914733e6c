/*
 * Builds a scrollable list of subheading rows in code and routes taps on those rows to the bound
 * Command as SubheadingSelect objects. Changes to Items or the binding context start
 * DrawSubheadings, which builds the whole row tree on a background task and then swaps it into
 * Subheadings on the main thread. DrawCancelToken is shared by these redraws: each new draw
 * cancels the previous token so a stale build stops at its next checkpoint. SelectedItem changes
 * only recolour existing rows and scroll, and FindSubheadingContainer finds those rows by matching
 * each row's BindingContext to the model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Pribedor.ValueConverters;
using Pribedor.Models;
using Pribedor.Utils;
using Pribedor.InspectionModels;
using Pribedor.CustomRenderer;


namespace Pribedor.Controls
{
	public partial class SubheadingListControl : ContentView
	{
		/// <summary>
		/// Width of the checkbox area; the name label and name button are indented by boxHeight + 2
		/// (37) so they sit to the right of the checkbox and its 50-wide tap button.
		/// </summary>
		private const double boxHeight = 35;
		/// <summary>
		/// Holds the most recently built row stack; it is assigned but not read elsewhere in this
		/// class.
		/// </summary>
		StackLayout _subheadings = new StackLayout();
		/// <summary>
		/// Shared by every redraw; it is replaced before each draw so that only the newest draw can
		/// finish and publish its layout.
		/// </summary>
		protected CancellationTokenSource DrawCancelToken = new CancellationTokenSource();
		/// <summary>
		/// Set to false after the first binding-context change so that the one-second startup delay
		/// in OnBindingContextChanged only happens once.
		/// </summary>
		private bool _firstTimeBinding = true;

		public SubheadingListControl ()
		{
			try
			{
				InitializeComponent();

			}
			catch(Exception error)
			{
				
			}
		}

		public System.Windows.Input.ICommand Command
		{
			get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(System.Windows.Input.ICommand), typeof(Pribedor.XamarinControls.ImageButton), null, BindingMode.OneWay, null);

		public object CommandParameter
		{
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(Pribedor.XamarinControls.ImageButton), null, BindingMode.OneWay, null);

		/// <summary>
		/// Each new Items value cancels any draw still running and starts a fresh one with its own
		/// token. Exceptions, including cancellation, are swallowed here and in ItemsChanged.
		/// </summary>
		public static BindableProperty ItemsProperty = BindableProperty.Create("Items",
						   typeof(List<SubheadingModel>),
						   typeof(List<SubheadingModel>),
						   default(List<SubheadingModel>), BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(async (bindable, oldValue, newValue) =>
			{
				try
				{
					var control = bindable as SubheadingListControl;
					if (control.DrawCancelToken != null)
						control.DrawCancelToken.Cancel();
					control.DrawCancelToken = new CancellationTokenSource();
					await ItemsChanged(bindable, oldValue, newValue, control.DrawCancelToken.Token);
				}
				catch(Exception error)
				{
				}
			}));

		private static async Task ItemsChanged(BindableObject bindable, object oldValue, object newValue, CancellationToken token)
		{
			try
			{
				// Redraws only for a non-null list that is a different reference from the old one,
				// so setting the same list instance again does not rebuild the rows.
				if (newValue != null && newValue != oldValue)
				{
					var control = bindable as SubheadingListControl;
					await control.DrawSubheadings(token);
				}
			}
			catch (OperationCanceledException exception)
			{
			}
			catch (Exception error)
			{


			}
		}

		public List<SubheadingModel> Items
		{
			get { return (List<SubheadingModel>)GetValue(ItemsProperty); }
			set { SetValue(ItemsProperty, value); }
		}


		/// <summary>
		/// The new selection's row gets the highlight colour on its first child, which is the name
		/// grid, and is scrolled into view. The previous row is reset to the default row colour
		/// used by DrawSubheadings. Nothing happens if the row is not in the currently displayed
		/// tree, for example before the first draw finishes.
		/// </summary>
		public static BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem",
							   typeof(SubheadingModel),
							   typeof(SubheadingModel),
							   default(SubheadingModel), BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate((bindable, oldValue, newValue) =>
				{
					try
					{
						if (newValue != null)
						{
							var control = bindable as SubheadingListControl;
							var layout = FindSubheadingContainer(control, newValue as SubheadingModel);
							if (layout != null)
							{
								layout.Children[0].BackgroundColor = Color.FromHex("#FF3389C7");
								ScrollIntoView(control, layout, true);
							}
						}
						if (oldValue != null && oldValue != newValue)
						{
							var layout = FindSubheadingContainer(bindable as SubheadingListControl, oldValue as SubheadingModel);
							if (layout != null)
							{
								layout.Children[0].BackgroundColor = Color.FromHex("#212121");
							}
						}
					}
					catch(Exception error)
					{
					}
				}));
		
		/// <summary>
		/// Scrolls vertically only. Stack.Y is relative to the row stack, which is the ScrollView's
		/// content. Example with a viewport height of 600, ScrollY 0 and content height 2000: a row
		/// at Y 700 with height 60 gives 700+60+50 = 810 &gt; 600 and 700 ≤ 1400, so it scrolls to
		/// 700. A row at Y 1500 exceeds 1400, so it scrolls to 1400, the largest offset.
		/// </summary>
		protected static void ScrollIntoView(SubheadingListControl control, StackLayout stack, bool animated)
		{
			try
			{
				var scroll = control.Subheadings.Content as ScrollView;
				if(stack.Y + stack.Height + 50 > scroll.ScrollY + scroll.Height)
				{
					if(stack.Y > scroll.Content.Height - scroll.Height)
					{
						scroll.ScrollToAsync(0, scroll.Content.Height - scroll.Height, animated);
					}
					else
						scroll.ScrollToAsync(0, stack.Y, animated);
				}
				else if(stack.Y < scroll.ScrollY)
				{
					scroll.ScrollToAsync(0, stack.Y, false);
				}
			}
			catch(Exception error)
			{
				
			}
		}

		/// <summary>
		/// Expects the tree set by DrawSubheadings: Subheadings.Content is a ScrollView whose
		/// Content is the row StackLayout. Returns the first row whose BindingContext is the given
		/// model, or null if there is no match or the tree has a different shape.
		/// </summary>
		protected static StackLayout FindSubheadingContainer(SubheadingListControl control, SubheadingModel model)
		{
			try
			{
				if (control.Subheadings.Content != null)
				{
					foreach (var c in ((((control.Subheadings.Content as ScrollView).Content as StackLayout).Children)))
					{
						if (c.BindingContext == model)
						{
							return c as StackLayout;
						}
					}
				}
			}
			catch(Exception error)
			{
				
			}
			return null;
		}


		public static BindableProperty PropertiesProperty = BindableProperty.Create("Properties",
							   typeof(PropertiesModel),
							   typeof(PropertiesModel),
							   default(PropertiesModel), BindingMode.OneWay, null);

		public SubheadingModel SelectedItem
		{
			get { return (SubheadingModel)GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

    	public PropertiesModel Properties
		{
			get { return (PropertiesModel)GetValue(PropertiesProperty); }
			set { SetValue(PropertiesProperty, value); }
		}

        /// <summary>
        /// The first time a non-null context arrives, it waits one second before drawing. Later
        /// changes redraw at once. In both cases any draw still running is cancelled first.
        /// </summary>
        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            try
            {
                if (this.BindingContext != null)
                {
					if (_firstTimeBinding)
					{
						_firstTimeBinding = false;
						await Task.Delay(1000);
					}

	                DrawCancelToken.Cancel();
					DrawCancelToken = new CancellationTokenSource();
					try
					{
						await DrawSubheadings(DrawCancelToken.Token);
					}
					catch(OperationCanceledException error)
					{
					}
					catch(Exception error)
					{
						
					}
				}
            }
            catch (Exception error)
            {
            }
        }
		/// <summary>
		/// Adds one rating checkbox to ratingsGrid at leftOffset: a white 20×20 square, a black 16×16
		/// square inset by 2, and a transparent 30×30 button on top. Callers step leftOffset by 38,
		/// so rating 3 at 76 puts the squares at margins 81 and 83.
		/// </summary>
		void CreateRatingBox(double leftOffset, int rating, 
		                     SubheadingModel subheading, 
		                     Label nameLab, Grid ratingsGrid)
		{
			var checkBox = new BoxView
			{
				Margin = new Thickness(leftOffset + 5, 5, 0, 0),
				Color = Color.White,
				WidthRequest = 20,
				HeightRequest = 20,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start
			};

			var checkBoxInner = new BoxView
			{
				Margin = new Thickness(leftOffset + 7, 7, 0, 0),
				Color = Color.Black,
				WidthRequest = 16,
				HeightRequest = 16,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start
			};

			// Gives Rating1Checked to Rating5Checked. The binding has no source, so it resolves
			// against the SubheadingModel that the grid inherits from its row layout.
			var propName = "Rating" + rating.ToString() + "Checked";
			checkBoxInner.SetBinding(VisualElement.IsVisibleProperty,
			                  new Binding(propName, BindingMode.OneWay,
			            new TrueToFalseConverter(), null, null, null));

			var ratingBtn = new CustomButton
			{
				WidthRequest = 30,
				HeightRequest = 30,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start,
				BackgroundColor = Color.Transparent,
				BorderColor = Color.Transparent,
				Margin = new Thickness(leftOffset, 0, 0,0),
				ClassId = rating.ToString()
			};
			ratingBtn.Clicked += Rating_Clicked;

			ratingsGrid.Children.Add(checkBox);
			ratingsGrid.Children.Add(checkBoxInner);
			ratingsGrid.Children.Add(ratingBtn);
		}

		/// <summary>
		/// Does nothing until both BindingContext and Properties are set. The new tree is built
		/// inside Task.Run and checks the token between rows and sections. Only the final content
		/// swap is marshalled to the main thread. Errors and cancellations inside the task are
		/// logged and leave the previous list on screen.
		/// </summary>
		private async Task DrawSubheadings(CancellationToken cancelToken)
		{
			try
			{
				if (BindingContext != null && Properties != null)
				{
					await Task.Run(() =>
					{
						try
						{
							var subheadings = Items;
							if (subheadings != null)
							{
								StackLayout layout = new StackLayout
								{
									Margin = new Thickness(0, 0, 0, 0),
									Padding = new Thickness(0, 0, 0, 0),
									Orientation = StackOrientation.Vertical
								};

								cancelToken.ThrowIfCancellationRequested();

								StackLayout selectedLayout = null;
								// Each row is a vertical stack bound to its SubheadingModel: name
								// grid, optional ratings grid, summary label, then a grid holding
								// the checked-items label.
								foreach (var subheading in subheadings)
								{
									var rowLayout = new StackLayout()
									{
										Padding = new Thickness(0, 2, 0, 2),
										BindingContext = subheading,
										MinimumHeightRequest = 60
									};

									Color back = Color.FromHex("#212121");
									// The selected row is created already highlighted and
									// remembered so that it can be scrolled to once it has a real
									// position.
									if (subheading == SelectedItem)
									{
										back = Color.FromHex("#FF3389C7");
										selectedLayout = rowLayout;
									}
									var namelayout = new Grid
									{
										Padding = 0,
										BackgroundColor = back
									};

									rowLayout.Children.Add(namelayout);
									cancelToken.ThrowIfCancellationRequested();


									var checkBox = new BoxView
									{
										Margin = new Thickness(5, 0, 0, 0),
										HeightRequest = 20,
										Color = Color.White,
										WidthRequest = 20,
										VerticalOptions = LayoutOptions.Center,
										HorizontalOptions = LayoutOptions.Start
									};

									var checkBoxInner = new BoxView
									{
										Margin = new Thickness(7, 0, 0, 0),
										Color = Color.Black,
										WidthRequest = 16,
										HeightRequest = 16,
										VerticalOptions = LayoutOptions.Center,
										HorizontalOptions = LayoutOptions.Start
									};
									// The inner black square, which marks the row as changed, has
									// its visibility bound to the model's Changed property through
									// TrueToFalseConverter.
									checkBoxInner.SetBinding(VisualElement.IsVisibleProperty,
											  new Binding("Changed", BindingMode.OneWay,
										new TrueToFalseConverter(), null, null, null));

									var checkbutton = new CustomButton
									{
										WidthRequest = 50,
										HeightRequest = 50,
										VerticalOptions = LayoutOptions.Center,
										HorizontalOptions = LayoutOptions.Start,
										BackgroundColor = Color.Transparent,
										BorderColor = Color.Transparent
									};
									checkbutton.Clicked += SubheadingChecked_Clicked;

									namelayout.Children.Add(checkBox);
									namelayout.Children.Add(checkBoxInner);
									namelayout.Children.Add(checkbutton);


									cancelToken.ThrowIfCancellationRequested();



									var nameLab = new Label
									{
										TextColor = Color.White,
										Text = subheading.Name,
										Margin = new Thickness(boxHeight + 2, 0, 0, 0),
										LineBreakMode = LineBreakMode.WordWrap,
										VerticalOptions = LayoutOptions.CenterAndExpand
									};

									if (Device.OS != TargetPlatform.Windows && Device.OS != TargetPlatform.WinPhone)
									nameLab.FontAttributes = FontAttributes.Bold;

									namelayout.Children.Add(nameLab);



									CustomButton nameButton;
									Grid ratingsGrid;
									// The ratings grid is only created when ratings are enabled
									// for the whole list and rating 1 is visible for this
									// subheading; ratings 2–5 then each depend on their own flag.
									if (Properties.RatingsVisible && subheading.Rating1Visible)
									{
										ratingsGrid = new Grid();
										rowLayout.Children.Add(ratingsGrid);
									
										if (subheading.Rating1Visible)
										{
											CreateRatingBox(0, 1, subheading, nameLab, ratingsGrid);
										}
										if (subheading.Rating2Visible)
										{
											CreateRatingBox(38, 2, subheading, nameLab, ratingsGrid);
										}
										if (subheading.Rating3Visible)
										{
											CreateRatingBox(76, 3, subheading, nameLab, ratingsGrid);
										}
										if (subheading.Rating4Visible)
										{
											CreateRatingBox(114, 4, subheading, nameLab, ratingsGrid);
										}
										if (subheading.Rating5Visible)
										{
											CreateRatingBox(152, 5, subheading, nameLab, ratingsGrid);
										}




									}
									cancelToken.ThrowIfCancellationRequested();


									var SummaryLab = new Label
									{
										TextColor = Color.White,
									};
									// The summary label has no explicit source, so both bindings
									// read SummaryVisible and Summary from the row's inherited
									// BindingContext.
									SummaryLab.SetBinding(VisualElement.IsVisibleProperty,
										new Binding("SummaryVisible", BindingMode.OneWay,
											null, null, null, null));

									SummaryLab.SetBinding(Label.TextProperty,
											  new Binding("Summary", BindingMode.OneWay,
										new Summary2StringConverter(), null, null, null));
									rowLayout.Children.Add(SummaryLab);


									var itemsGrid = new Grid();
									var itemsLabel = new Label
									{
										TextColor = Color.White,
										LineBreakMode = LineBreakMode.WordWrap
									};
									// Unlike the other bindings, this one names the subheading
									// explicitly as its source.
									itemsLabel.SetBinding(Label.TextProperty,
											  new Binding("CheckedItemsString", BindingMode.OneWay,
										null, null, null, subheading));
									
									itemsGrid.Children.Add(itemsLabel);


									// The button has no margin and shares the grid's single cell
									// with the items label, so it covers the label and turns a tap
									// on the text into an Edit request.
									var tapToEditButton = new CustomButton
									{
										BackgroundColor = Color.Transparent,
										BorderColor = Color.Transparent
									};
									tapToEditButton.Clicked += TapToEditBtn_Clicked;
									itemsGrid.Children.Add(tapToEditButton);

									rowLayout.Children.Add(itemsGrid);


									// It is added last to the name grid with the same indent as
									// the label, so it lies over the name text and receives both
									// taps (Select) and long presses (LongPressed).
									nameButton = new CustomButton()
									{
										BackgroundColor = Color.Transparent,
										BorderColor = Color.Transparent,
										BorderWidth = 0,
										Margin = new Thickness(boxHeight + 2, 0, 0, 0)
									};

									nameButton.Clicked += NameBtn_Clicked;
									nameButton.LongPressed += NameBtn_LongPressed;

									namelayout.Children.Add(nameButton);


									layout.Children.Add(rowLayout);

									cancelToken.ThrowIfCancellationRequested();
								}
								_subheadings = layout;
								var scroll = new ScrollView()
								{
									Orientation = ScrollOrientation.Vertical,
									Margin = new Thickness()
									{
										Left = 0,
										Top = 0,
										Right = 0,
										Bottom = 0
									}
								};
								scroll.Content = layout;
								cancelToken.ThrowIfCancellationRequested();
								if (!cancelToken.IsCancellationRequested)
								{
									// The handler is attached before the new content is assigned,
									// so the first layout pass of the selected row triggers
									// scrolling it into view.
									Device.BeginInvokeOnMainThread(() =>
									{
										if (cancelToken.IsCancellationRequested)
											return;
										if (selectedLayout != null)
										{
											selectedLayout.LayoutChanged += SelectedLayout_LayoutChanged;
										}

										this.Subheadings.Content = scroll;
									});
								}
					}
						}
						catch (Exception error)
						{
							Logging.Error(error, "");
						}
					});
				}
			}
			catch (Exception error)
			{
				Logging.Error(error, "");
			}
		}

		/// <summary>
		/// Unsubscribes first so that only the row's first layout pass scrolls; later relayouts do
		/// not pull the view back. The short delay lets the other rows be placed before the
		/// position is read.
		/// </summary>
		void SelectedLayout_LayoutChanged(object sender, EventArgs e)
		{
			var layout = sender as StackLayout;
			layout.LayoutChanged -= SelectedLayout_LayoutChanged;

			async Task DelayFunc()
			{
				await Task.Delay(10);
				Device.BeginInvokeOnMainThread(() => {
					SubheadingListControl.ScrollIntoView(this, layout, false);
				});
			}
			Task.Run(DelayFunc);
		}

		/// <summary>
		/// Each handler below reads the tapped button's BindingContext, which it inherits from its
		/// row, as the SubheadingModel. It then sends the Command a SubheadingSelect with a mode
		/// for that gesture. If no Command is bound, the tap is ignored.
		/// </summary>
		void SubheadingChecked_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (sender != null && Command != null)
				{
					var selection = new SubheadingSelect()
					{
						Context = (SubheadingModel)((Button)sender).BindingContext,
						Mode = SubheadingSelect.ModeEnum.SubheadingChecked
					};
					Command.Execute(selection);
				}
			}
			catch (Exception error)
			{
				
			}
		}

		void TapToEditBtn_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (sender != null && Command != null)
				{
					var selection = new SubheadingSelect()
					{
						Context = (SubheadingModel)((Button)sender).BindingContext,
						Mode = SubheadingSelect.ModeEnum.Edit
					};
					Command.Execute(selection);
				}
			}
			catch (Exception error)
			{

			}
		}

		void NameBtn_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (sender != null && Command != null)
				{
					var selection = new SubheadingSelect()
					{
						Context = (SubheadingModel)((Button)sender).BindingContext,
						Mode = SubheadingSelect.ModeEnum.Select
					};
					Command.Execute(selection);
				}
			}
			catch (Exception error)
			{
				
			}
		}

		void NameBtn_LongPressed(object sender, EventArgs e)
		{
			try
			{
				if (sender != null && Command != null)
				{
					var selection = new SubheadingSelect()
					{
						Context = (SubheadingModel)((Button)sender).BindingContext,
						Mode = SubheadingSelect.ModeEnum.LongPressed
					};
					Command.Execute(selection);
				}
			}
			catch (Exception error)
			{

			}
		}

		/// <summary>
		/// Sends the rating number from the button's ClassId as Value. A tap on the third box sends
		/// Value 3 with mode RatingChecked.
		/// </summary>
		void Rating_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (sender != null && Command != null)
				{
					Button button = sender as Button;
					var selection = new SubheadingSelect()
					{
						Context = (SubheadingModel)((Button)sender).BindingContext,
						Mode = SubheadingSelect.ModeEnum.RatingChecked,
						Value = int.Parse(button.ClassId)
					};
					Command.Execute(selection);
				}
			}
			catch (Exception error)
			{
				
			}
		}
	}
}
