/*
 * Turns taps and a long press on a subheading cell into requests for the inspection view model.
 * Each handler builds a SubheadingSelect that carries the cell's own subheading and a mode, then
 * hands it to ProcessSubheadingSelect on the view model bound to the cell's Parent. All decisions
 * about what a selection, rating or edit means are left to that method.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Pribedor.Models;
using Pribedor.ViewModels;

namespace Pribedor.DataTemplates {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubheadingWithRatingsSelectedTemplate : CustomRenderer.ExtendedViewCell {
        /// <summary>
        /// Builds the cell's visual tree from its XAML, which must happen before the handlers wired
        /// to those elements can fire.
        /// </summary>
        public SubheadingWithRatingsSelectedTemplate() {
            InitializeComponent();
        }

        void SubheadingName_Tapped(object sender, EventArgs e) {
            // The cell needs a Parent whose BindingContext is an InspectionViewModel: a null
            // Parent throws NullReferenceException, and any other context type throws
            // InvalidCastException.
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            // The context is cast to SubheadingModel, so the cell must only be bound to
            // subheadings.
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.Select
            });
        }

        /// <summary>
        /// Same request as a tap, but in LongPressed mode, so the view model can treat holding a
        /// name differently from tapping it.
        /// </summary>
        void SubheadingName_LongPressClicked(object sender, EventArgs e) {
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.LongPressed
            });
        }

        /// <summary>
        /// Each RatingN handler sends RatingChecked with Value N, so tapping the third rating sends
        /// Value 3.
        /// </summary>
        void Rating1_Tapped(object sender, EventArgs e) {
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.RatingChecked,
                Value = 1
            });
        }

        void Rating2_Tapped(object sender, EventArgs e) {
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.RatingChecked,
                Value = 2
            });
        }

        void Rating3_Tapped(object sender, EventArgs e) {
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.RatingChecked,
                Value = 3
            });
        }

        void Rating4_Tapped(object sender, EventArgs e) {
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.RatingChecked,
                Value = 4
            });
        }

        /// <summary>
        /// The highest rating sends Value 5, the top of the 1 to 5 range these handlers produce.
        /// </summary>
        void Rating5_Tapped(object sender, EventArgs e) {
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.RatingChecked,
                Value = 5
            });
        }

        void TapToEdit_Tapped(object sender, EventArgs e) {
            //subheading selected so go edit
            var viewModel = (InspectionViewModel)Parent.BindingContext;
            // Edit mode sends no Value, unlike the rating handlers.
            viewModel.ProcessSubheadingSelect(new SubheadingSelect() {
                Context = (InspectionModels.SubheadingModel)this.BindingContext,
                Mode = SubheadingSelect.ModeEnum.Edit
            });
        }
    }
}
