/*
 * A list cell for a selected subheading that turns three user gestures into calls on the parent's
 * InspectionViewModel. Each handler wraps the cell's own SubheadingModel in a new
 * SubheadingSelect, whose Mode tells the view model which gesture happened.
 */
using Pribedor.CustomRenderer;
using Pribedor.InspectionModels;
using Pribedor.Models;
using Pribedor.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Pribedor.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubheadingSelectedTemplate : ExtendedViewCell
    {
        public SubheadingSelectedTemplate()
        {
            try
            {
                InitializeComponent();
            } catch (Exception)
            {
            }
        }

        /// <summary>
        /// Parent must be non-null with an InspectionViewModel as its BindingContext, and this
        /// cell's BindingContext must be a SubheadingModel, or these casts throw.
        /// </summary>
        private void SubheadingName_Tapped(object sender, EventArgs e)
        {
            ((InspectionViewModel)Parent.BindingContext).ProcessSubheadingSelect(
                new SubheadingSelect()
                {
                    Context = (SubheadingModel)BindingContext,
                    Mode = SubheadingSelect.ModeEnum.Select,
                }
            );
        }

        /// <summary>
        /// Same dispatch as the tap, sent with the LongPressed mode.
        /// </summary>
        private void SubheadingName_LongPressClicked(object sender, EventArgs e)
        {
            ((InspectionViewModel)Parent.BindingContext).ProcessSubheadingSelect(
                new SubheadingSelect()
                {
                    Context = (SubheadingModel)BindingContext,
                    Mode = SubheadingSelect.ModeEnum.LongPressed,
                }
            );
        }

        /// <summary>
        /// Same dispatch again, sent with the Edit mode.
        /// </summary>
        private void TapToEdit_Tapped(object sender, EventArgs e)
        {
            ((InspectionViewModel)Parent.BindingContext).ProcessSubheadingSelect(
                new SubheadingSelect()
                {
                    Context = (SubheadingModel)BindingContext,
                    Mode = SubheadingSelect.ModeEnum.Edit,
                }
            );
        }
    }
}
