/*
 * Holds the current page plus the form, heading and subheading indexes that AppStateModel updates
 * as selections change.
 */
namespace Pribedor.Models
{
    using static Pribedor.ViewModels.ViewModelLocator;

    public class SaveStateModel
    {
        public AppPages View { get; set; }
        public int Form { get; set; }
        public int Heading { get; set; }
        public int Subheading { get; set; }

    }
}
