/*
 * A checkbox whose checked look is the visibility of GridCheck. The click handler flips IsChecked,
 * which shows or hides that grid and raises Checked or Unchecked, then Clicked. Sizes cascade
 * through setters: FontSize sets BoxSize to twice itself, BoxSize sets a square BoxLayout at
 * (1,1), and BoxLayout sets BoxInsideLayout one unit in on every side. For example, FontSize 16
 * gives BoxSize 32, BoxLayout (1,1,32,32) and BoxInsideLayout (2,2,30,30).
 */
using System;
using Xamarin.Forms;

namespace Pribedor.XamarinControls
{
	public partial class CheckBox : ContentView
	{
		/// <summary>
		/// Each property-changed callback calls the matching setter, so values set by bindings or
		/// styles also run the setter's side effects. The setter's SetValue repeats an unchanged
		/// value, which Xamarin.Forms does not report again, so this does not loop.
		/// </summary>
		public static readonly BindableProperty IsCheckedProperty =
					 BindableProperty.Create("IsChecked", typeof(bool), typeof(bool), false,
					   BindingMode.OneWay, propertyChanged: (bindable, oldval, newval) =>
					   {
						   (bindable as CheckBox).IsChecked = (bool)newval;
					   });

		public static readonly BindableProperty BoxColorProperty =
               BindableProperty.Create("BoxColor", typeof(Color), typeof(Color), Color.Black,
                 BindingMode.OneWay, propertyChanged: (bindable, oldval, newval) =>
                 {
                     (bindable as CheckBox).BoxColor = (Color)newval;
                 });

		public static readonly BindableProperty BoxSizeProperty =
              BindableProperty.Create("BoxSize", typeof(double), typeof(double), 32.00,
                BindingMode.OneWay, propertyChanged: (bindable, oldval, newval) =>
                {
                    (bindable as CheckBox).BoxSize = (double)newval;
                });

		/// <summary>
		/// The defaults are not linked: until a size setter runs, BoxInsideLayout keeps (1,1,32,32)
		/// rather than the inset (2,2,30,30).
		/// </summary>
		public static readonly BindableProperty BoxLayoutProperty = 
			BindableProperty.Create("BoxLayout", typeof(Rectangle), typeof(Rectangle), new Rectangle(1.00, 1.00, 32.00, 32.00), 
			BindingMode.OneWay, propertyChanged: (bindable, oldval, newval) =>
              {
                  (bindable as CheckBox).BoxLayout = (Rectangle)newval;
              });

		public static readonly BindableProperty BoxInsideLayoutProperty =
			   BindableProperty.Create<CheckBox,Rectangle>(p => p.BoxInsideLayout, new Rectangle(1.00, 1.00, 32.00, 32.00),
			   propertyChanged: (bindable, oldval, newval) =>
			   {
				   (bindable as CheckBox).BoxInsideLayout = newval;
			   });

		public static readonly BindableProperty FontSizeProperty = 
			BindableProperty.Create<CheckBox, double>(p => p.FontSize, 16.00, propertyChanged: (bindable, oldval, newval) =>
		{
			(bindable as CheckBox).FontSize = newval;
		});

		public static readonly BindableProperty TextColorProperty = 
			BindableProperty.Create<CheckBox, Color>(p => p.TextColor, Color.White, propertyChanged: (bindable, oldval, newval) =>
		{
			(bindable as CheckBox).TextColor = newval;
		});

		public static readonly BindableProperty TextProperty = 
			BindableProperty.Create<CheckBox, string>(p => p.Text, "", propertyChanged: (bindable, oldval, newval) =>
          {
              (bindable as CheckBox).Text = newval;
          });

		public bool IsChecked
		{
			set
			{
				SetValue(IsCheckedProperty, value);
				this.OnPropertyChanged("IsChecked");

				// Comparing with the grid's visibility makes CheckChanged, and its events, run
				// only when the shown state differs. GridCheck is null before InitializeComponent.
				if (GridCheck != null && GridCheck.IsVisible != value)
				{
					CheckChanged();
				}

			}
			get { return (bool)GetValue(IsCheckedProperty); }
		}

		public Color BoxColor
		{
			set
			{
				SetValue(BoxColorProperty, value);
				this.OnPropertyChanged("BoxColor");
			}
			get { return (Color)GetValue(BoxColorProperty); }
		}

		public double BoxSize
		{
			set
			{
				SetValue(BoxSizeProperty, value);
				this.OnPropertyChanged("BoxSize");

				this.BoxLayout = new Rectangle(1.00, 1.00, value, value);
			}
			get { return (double)GetValue(BoxSizeProperty); }
		}

		public Rectangle BoxLayout
		{
			set
			{
				SetValue(BoxLayoutProperty, value);
				this.OnPropertyChanged("BoxLayout");

				this.BoxInsideLayout = new Rectangle(value.X + 1.00, value.Y + 1.00, value.Width - 2.00, value.Height - 2.00);
			}
			get {
				return (Rectangle)GetValue(BoxLayoutProperty); 
			}
		}

		public Rectangle BoxInsideLayout
		{
			set
			{
				SetValue(BoxInsideLayoutProperty, value);
				this.OnPropertyChanged("BoxInsideLayout");
			}
			get { return (Rectangle)GetValue(BoxInsideLayoutProperty); }
		}

		public double FontSize
		{

			set
			{
				SetValue(FontSizeProperty, value);
				this.OnPropertyChanged("FontSize");

				// Reads FontSize back after SetValue, so BoxSize uses the stored value; 10 gives
				// 20.
				this.BoxSize = FontSize * 2.00;
			}
			get { return (double)GetValue(FontSizeProperty); }
		}

		public Color TextColor
		{
			set
			{
				SetValue(TextColorProperty, value);
				this.OnPropertyChanged("TextColor");
			}
			get { return (Color)GetValue(TextColorProperty); }
		}

		public string Text
		{
			set
			{
				SetValue(TextProperty, value);
				this.OnPropertyChanged("Text");
			}
			get { return (string)GetValue(TextProperty); }
		}
		public event EventHandler Checked;
        public event EventHandler Unchecked;
		public event EventHandler Clicked;
		
		public CheckBox()
		{
			try
			{
				InitializeComponent();
				// Starting hidden matches the false default of IsChecked, so the first change to
				// true passes the visibility check in the setter.
				GridCheck.IsVisible = false;

				this.SizeChanged += CheckBox_SizeChanged;
			}
			catch (Exception)
			{
			}
		}

		void CheckBox_SizeChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Called only from the IsChecked setter after the new value is stored, so IsChecked here
		/// is already the new state. Exactly one of Checked or Unchecked is raised, if it has
		/// handlers.
		/// </summary>
		void CheckChanged()
		{
			if (IsChecked == true)
			{
				GridCheck.IsVisible = true;
			}
			else
			{
				GridCheck.IsVisible = false;
			}

			if (IsChecked == true)
			{
				if (Checked != null)
				{
					Checked(this, EventArgs.Empty);
				}
			}
			else if (Unchecked != null)
			{
				Unchecked(this, EventArgs.Empty);
			}

		}

		private void ButtonCheckBox_Clicked(object sender, EventArgs e)
		{
			// Toggling through the setter fires Checked or Unchecked before Clicked, so Clicked
			// handlers see the new state.
			IsChecked = ! IsChecked;

			if(Clicked != null)
			{
				Clicked(this, EventArgs.Empty);
			}
		}
	}
}
