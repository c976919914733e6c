/*
 * Chooses a template for menu entries by their HasSubItems flag: one template for entries with
 * sub-entries, another for those without.
 */
namespace Pribedor.Selectors
{
    using Pribedor.InspectionModels;
    using Xamarin.Forms;

    internal class NarrativeComponentSelector : DataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var node = item as MenuItemModel;
            if (node != null)
            {
                if (node.HasSubItems)
                {
                    return narrativeWithChildrenTemplate;
                }
                else
                {
                    return narrativeSelectedTemplate;
                }
            }

            // Anything that is not a MenuItemModel, null included, gets no template.
            return null;
        }

        public DataTemplate narrativeWithChildrenTemplate { get; set; }
        public DataTemplate narrativeSelectedTemplate { get; set; }
    }
}
