/*
 * Picks a template for a subheading by whether any of its five rating flags is visible. Both
 * templates are built in the constructor from template types, so the selector works without setup,
 * and the settable properties let a caller replace either one.
 */
using Pribedor.InspectionModels;
using Xamarin.Forms;
using Pribedor.DataTemplates;

namespace Pribedor.Selectors {
    public class SubheadingComponentSelector : DataTemplateSelector {
        public SubheadingComponentSelector() {
            subheadingSelectedTemplate = new DataTemplate(typeof(SubheadingSelectedTemplate));
            subheadingWithRatingsSelectedTemplate = new DataTemplate(typeof(SubheadingWithRatingsSelectedTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
            var subheadingModel = item as SubheadingModel;
            if (subheadingModel != null) {
                // One visible rating is enough: with only Rating3Visible true, the ratings
                // template is used, and with all five false, the plain one is used.
                if (subheadingModel.Rating1Visible || subheadingModel.Rating2Visible || subheadingModel.Rating3Visible
                    || subheadingModel.Rating4Visible || subheadingModel.Rating5Visible) {
                    return subheadingWithRatingsSelectedTemplate;
                }
                else {
                    return subheadingSelectedTemplate;
                }
            }

            // Items that are not a SubheadingModel, null included, get no template.
            return null;
        }

        public DataTemplate subheadingSelectedTemplate { get; set; }
        public DataTemplate subheadingWithRatingsSelectedTemplate { get; set; }
    }
}
