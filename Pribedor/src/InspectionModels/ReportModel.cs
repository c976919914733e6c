/*
 * Groups one report's properties, bookmarks and forms with a DbID. It starts with an empty
 * PropertiesModel and empty lists, so none of them is null unless set to null. Replacing a member
 * raises a change, but adding items to a list does not.
 */
using Plugin.Media;
using Plugin.Permissions;
using System.Collections.Generic;
using MB = Pribedor.InspectionModels;

namespace Pribedor.InspectionModels
{
    public class ReportModel : ModelBase
    {
        private MB.PropertiesModel _properties = new MB.PropertiesModel();
        public MB.PropertiesModel Properties { get => _properties; set { _properties = value; NotifyPropertyChanged("Properties"); } }


        private List<MB.BookmarkModel> _bookmarks = new List<MB.BookmarkModel>();
        public virtual List<MB.BookmarkModel> Bookmarks { get => _bookmarks; set { _bookmarks = value; NotifyPropertyChanged("Bookmarks"); } }

        private List<MB.FormModel> _Forms = new List<MB.FormModel>();
        public virtual List<MB.FormModel> Forms { get => _Forms; set { _Forms = value; NotifyPropertyChanged("Forms"); } }

        private int _DbID = 0;
        public virtual int DbID { get => _DbID; set { _DbID = value; NotifyPropertyChanged("DbID"); } }
    }
}
