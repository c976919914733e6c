/*
 * Maps each inspection item to one of six display templates by its runtime type, and heading items
 * further by their numeric HeadingType. The templates are set from outside through the public
 * properties, and OnSelectTemplate only reads them, so a template that was never assigned comes
 * back as null.
 */
namespace Pribedor.Selectors
{
    using Pribedor.InspectionModels;
    using Xamarin.Forms;

    internal class InspectionComponentSelector : DataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is FormPreviewModel)
            {
                return formTemplate;
            }
            else if (item is HeadingModel)
            {
                var headingModel = item as HeadingModel;
                // Only a Narrative or Lists heading picks a heading template; any other value falls
                // through to the type checks below.
                if (headingModel.HeadingType == (int)Utils.ParseInspection.eHeadingType.Narrative)
                {
                    return headingTemplate;
                }
                else if (headingModel.HeadingType == (int)Utils.ParseInspection.eHeadingType.Lists)
                {
                    return textTemplate;
                }
            }

            if (item is SubheadingPreviewModel)
            {
                return subheadingTemplate;
            }
            else if (item is SubheadingPreviewRatingsModel)
            {
                return subheadingTemplateRatings;
            }
            else if (item is SectionPreviewModel)
            {
                return sectionTemplate;
            }

            // Items that match none of the checks get no template.
            return null;
        }

        public DataTemplate formTemplate { get; set; }
        public DataTemplate headingTemplate { get; set; }
        public DataTemplate textTemplate { get; set; }
        public DataTemplate subheadingTemplate { get; set; }
        public DataTemplate subheadingTemplateRatings { get; set; }
        public DataTemplate sectionTemplate { get; set; }
    }
}
