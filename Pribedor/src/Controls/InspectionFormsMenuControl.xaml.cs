/*
 * Shows the FormModel list bound to Items as a horizontal row of FormMenuButtonControl buttons and
 * reports taps through Command. Each change to Items cancels the token of any earlier rebuild and
 * starts a new one. The rebuild lays out a fresh Grid on a worker thread, then swaps it into
 * scrollForms on the main thread unless a newer change has cancelled it. A button click executes
 * Command with that button's FormModel. Changes to SelectedItem set the IsSelected flag on the new
 * model and clear it on the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Pribedor.Utils;
using Pribedor.Controls;
using System.Windows.Input;
using System.Threading;
using System.Threading.Tasks;
using Pribedor.InspectionModels;

namespace Pribedor.Controls
{
    public partial class InspectionFormsMenuControl : ContentView
    {
        #region Command
        /// <summary>
        /// Read only by ButtonCategory_Clicked, which executes it with the tapped button's
        /// FormModel as the argument.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(
              propertyName: "Command",
              returnType: typeof(ICommand),
              declaringType: typeof(Grid),
              defaultValue: default(ICommand),
              defaultBindingMode: BindingMode.TwoWay
          );

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        #endregion

        #region CommandParam
        /// <summary>
        /// The click handler passes the tapped FormModel to Command, not this value.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(
              propertyName: "CommandParameter",
              returnType: typeof(object),
              declaringType: typeof(Grid),
              defaultValue: default(object),
              defaultBindingMode: BindingMode.TwoWay
          );

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
        #endregion

        private const string _SelectedCategoryColor = "#FFB600";

        private List<Button> _ButtonCategories = new List<Button>();

        /// <summary>
        /// Belongs to the latest Items change; each change cancels it and replaces it, so only the
        /// newest rebuild may publish its grid.
        /// </summary>
        protected CancellationTokenSource DrawCancelToken = new CancellationTokenSource();

        #region ItemsProperty
        public static BindableProperty ItemsProperty =
        BindableProperty.Create(
        propertyName: "Items",
        returnType: typeof(List<FormModel>),
        declaringType: typeof(List<FormModel>),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay,
        validateValue: null,
        propertyChanged: async (bindable, oldValue, newValue) =>
        {
            try
            {
                InspectionFormsMenuControl control = bindable as InspectionFormsMenuControl;
                // Cancelling before replacing is what lets an earlier rebuild, still running, see
                // at its main-thread check that it has been superseded and drop its grid.
                if (control.DrawCancelToken != null)
                {
                    control.DrawCancelToken.Cancel();
                }
                control.DrawCancelToken = new CancellationTokenSource();
                await ItemsChanged(bindable, oldValue, newValue, control.DrawCancelToken.Token);
            }
            catch (Exception ex)
            {
            }
        });
        public List<FormModel> Items
        {
            get { return (List<FormModel>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        #endregion

        #region SelectedItemPropery
        /// <summary>
        /// Has no CLR wrapper here, so it is set through binding or SetValue.
        /// </summary>
        public static BindableProperty SelectedItemProperty =
            BindableProperty.Create(
            propertyName: "SelectedItem",
            returnType: typeof(FormModel),
            declaringType: typeof(FormModel),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
        {
            try
            {
                if (newValue != null)
                {
                    (newValue as FormModel).IsSelected = true;
                }
                if (oldValue != null)
                {
                    // Without this check, assigning the same model again would set IsSelected to
                    // true and then immediately back to false, leaving nothing marked.
                    if (oldValue != newValue)
                    {
                        (oldValue as FormModel).IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        });
        #endregion
        /// <summary>
        /// Rebuilds only when the new list is non-null and a different reference. Mutating the same
        /// List instance and reassigning it does not redraw. Cancellation and other errors are
        /// swallowed.
        /// </summary>
        private static async Task ItemsChanged(BindableObject bindable, object oldValue, object newValue, CancellationToken token)
        {
            try
            {
                if (newValue != null && newValue != oldValue)
                {
                    await (bindable as InspectionFormsMenuControl).FillForms(token);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Errors from InitializeComponent are logged rather than thrown, so construction still
        /// succeeds, though XAML-named elements such as scrollForms may be left unset.
        /// </summary>
        public InspectionFormsMenuControl()
        {

            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Logging.Error(ex, "");
            }
        }

        /// <summary>
        /// Reads Items again rather than the value passed to the change callback. The token is
        /// checked only once, just before publishing, so a cancelled build still runs its whole
        /// loop.
        /// </summary>
        private async Task FillForms(CancellationToken cancelToken)
        {
            // With no BindingContext nothing is built, and the previously shown grid stays in
            // place.
            if (this.BindingContext != null)
            {
                await Task.Run(() =>
               {
                   try
                   {
                       var grid = new Grid
                       {
                           RowSpacing = 0,
                           ColumnSpacing = 5,
                           Padding = new Thickness
                           {
                               Left = 2,
                               Right = 2,
                               Top = 2,
                               Bottom = 2
                           },

                           VerticalOptions = LayoutOptions.Fill
                       };

                       foreach (var form in Items)
                       {
                           var button = new FormMenuButtonControl
                           {
                               BindingContext = form,
                               VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, false)
                           };
                           button.Clicked += ButtonCategory_Clicked;
                           // The column index is the number of children already added. For three
                           // forms the buttons land in columns 0, 1 and 2, giving a single
                           // horizontal row.
                           Grid.SetColumn(button, grid.Children.Count);
                           grid.Children.Add(button);

                       }
                       // Setting scrollForms.Content touches the live visual tree, so it is
                       // marshalled to the main thread. Only the grid construction runs inside
                       // Task.Run.
                       Device.BeginInvokeOnMainThread(()
                       =>
                       {
                           if (!cancelToken.IsCancellationRequested)
                               scrollForms.Content = grid;
                       });
                   }
                   catch (Exception ex)
                   {

                   }
               });
            }
        }

        /// <summary>
        /// Returns the first button in _ButtonCategories whose bound FormModel has a non-empty Name
        /// equal to name. Returns null when no button matches.
        /// </summary>
        private Button GetButton(string name)
        {
            Button btn = null;
            foreach (var button in _ButtonCategories)
            {
                if (button.BindingContext != null)
                {
                    FormModel formInfo = button.BindingContext as FormModel;
                    if (!string.IsNullOrEmpty(formInfo.Name) && formInfo.Name == name)
                    {
                        return button;
                    }
                }
            }

            return btn;
        }

        /// <summary>
        /// Passes the button's BindingContext as the command argument, so the command receives the
        /// FormModel assigned in FillForms. Any exception, including one thrown by the command
        /// itself, is swallowed here.
        /// </summary>
        private void ButtonCategory_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    FormMenuButtonControl button = sender as FormMenuButtonControl;
                    if (button.BindingContext != null)
                    {
                        Command.Execute(button.BindingContext as FormModel);
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }
    }
}
