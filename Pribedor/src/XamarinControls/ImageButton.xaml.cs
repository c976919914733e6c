/*
 * Composite button control whose XAML parts include a clickable element ButtonImg and an image
 * element btnImage. Bindable properties hold colors, border size, image size, orientation and
 * image source. Each CLR setter stores its value and raises a property change, and some setters
 * also push the value into btnImage. A tap on ButtonImg is relayed as this control's Clicked event
 * and then as an execution of the bound Command.
 */
using System;
using Xamarin.Forms;
using System.Windows.Input;

namespace Pribedor.XamarinControls
{
    public partial class ImageButton : ContentView
    {
        /// <summary>
        /// Command defaults to null and binds two-way by default.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(ImageButton), null, BindingMode.TwoWay);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// The change callback writes the new value back through the CLR setter, so values set by a
        /// binding also run the setter's extra steps. SetValue with an unchanged value raises no
        /// further change, so the callback does not loop.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create<ImageButton, Color>(p => p.TextColor, Color.White, BindingMode.OneWay,
                    null, (bindable, oldval, newval) => { ((ImageButton)bindable).TextColor = newval; });

        public event System.EventHandler Clicked;

        public Xamarin.Forms.Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                SetValue(TextColorProperty, value);
                OnPropertyChanged("TextColor");
            }
        }

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create<ImageButton, Color>(p => p.BorderColor, Color.Transparent, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).BorderColor = newval; });

        public Xamarin.Forms.Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                SetValue(BorderColorProperty, value);
                OnPropertyChanged("BorderColor");
            }
        }

        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create<ImageButton, Thickness>(p => p.BorderWidth, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).BorderWidth = newval; });

        public Xamarin.Forms.Thickness BorderWidth
        {
            get { return (Thickness)GetValue(BorderWidthProperty); }
            set
            {
                SetValue(BorderWidthProperty, value);
                OnPropertyChanged("BorderWidth");
                // BorderWidth and BorderThickness mirror each other. Setting BorderWidth to 2 sets
                // BorderThickness to 2, whose setter then finds BorderWidth already 2 and stops,
                // so the inequality checks end the mutual calls.
                Thickness borderThickness = (Thickness)GetValue(BorderThicknessProperty);
                if (value != borderThickness)
                {
                    BorderThickness = value;
                }
            }
        }

        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create<ImageButton, Thickness>(p => p.BorderThickness, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).BorderThickness = newval; });

        public Xamarin.Forms.Thickness BorderThickness
        {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set
            {
                SetValue(BorderThicknessProperty, value);
                OnPropertyChanged("BorderThickness");
                Thickness borderWidth = (Thickness)GetValue(BorderWidthProperty);
                if (value != borderWidth)
                {
                    BorderWidth = value;
                }
            }
        }

        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create<ImageButton, double>(p => p.ImageHeightRequest, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).ImageHeightRequest = newval; });

        public double ImageHeightRequest
        {
            get { return (double)GetValue(ImageHeightRequestProperty); }
            set
            {
                SetValue(ImageHeightRequestProperty, value);
                OnPropertyChanged("ImageHeightRequest");
                // Only the inner image gets the height request; the control's own size is left to
                // layout.
                btnImage.HeightRequest = value;
            }
        }

        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create<ImageButton, double>(p => p.ImageWidthRequest, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).ImageWidthRequest = newval; });

        public double ImageWidthRequest
        {
            get { return (double)GetValue(ImageWidthRequestProperty); }
            set
            {
                SetValue(ImageWidthRequestProperty, value);
                OnPropertyChanged("ImageWidthRequest");
                btnImage.WidthRequest = value;
            }
        }

        /// <summary>
        /// Orientation is only stored and announced; nothing in this class reads it.
        /// </summary>
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create<ImageButton, string>(p => p.Orientation, "", BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).Orientation = newval; });

        public string Orientation
        {
            get { return (string)GetValue(OrientationProperty); }
            set
            {
                SetValue(OrientationProperty, value);
                OnPropertyChanged("Orientation");
            }
        }

        public static readonly BindableProperty SourceProperty = BindableProperty.Create<ImageButton, ImageSource>(p => p.Source, null, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((ImageButton)bindable).Source = newval; });

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set
            {
                SetValue(SourceProperty, value);
                OnPropertyChanged("Source");
                // typeName is null when the value is null, which falls to the else branch and
                // clears the image.
                string typeName = value?.GetType().Name;
                // A FileImageSource's file name is reloaded as an embedded resource id through
                // ImageSource.FromResource. Every other source type is passed to btnImage
                // unchanged.
                if (typeName == "FileImageSource")
                {
                    FileImageSource fileSource = value as FileImageSource;
                    btnImage.Source = ImageSource.FromResource(fileSource.File);
                }
                else
                {
                    btnImage.Source = value;
                }
            }
        }

        public ImageButton()
        {
            try
            {
                InitializeComponent();

                // Taps on the inner ButtonImg are routed to ToggleButton_Clicked, which re-raises
                // them from this control.
                ButtonImg.Clicked += new System.EventHandler(ToggleButton_Clicked);
            }
            catch (Exception ex) { }
        }

        void ToggleButton_Clicked(object sender, EventArgs e)
        {
            // Clicked subscribers run first, with this control as sender. The bound Command then
            // executes with a null parameter and no CanExecute check.
            if (Clicked != null) Clicked(this, EventArgs.Empty);
            if (this.Command != null)
            {
                Command.Execute(null);
            }
        }
    }
}
