/*
 * Wraps a FormModel together with the app state as an inspection component. Its Name reads and
 * writes through to the wrapped form.
 */
namespace Pribedor.InspectionModels
{
    public class FormPreviewModel : IInspectionComponent
    {
        public Models.AppStateModel State { get; set; }

        public FormModel Form { get; set; }

        public string Name
        {
            get
            {
                // With no Form attached, the name reads as an empty string.
                if (Form != null)
                {
                    return Form.Name;
                }
                return string.Empty;
            }
            set
            {
                // Without a Form, a new name is dropped, so Form has to be set before Name.
                if (Form != null)
                {
                    Form.Name = value;
                }
            }
        }
        public FormPreviewModel()
        {
        }
    }
}
