/*
 * Holds one rating entry of an inspection's properties. It is stored in PribedorRatings with an
 * auto-assigned id and linked to its PropertiesModel row by PropertiesModelID.
 */
using MB = Pribedor.InspectionModels;
using System.Xml.Serialization;
using SQLite;
using Xamarin.Forms.Internals;

namespace Pribedor.InspectionModels
{
    [TableAttribute("PribedorRatings")]
    public class RatingModel : ModelBase
    {
        [PrimaryKey, AutoIncrement, XmlIgnore]
        public long RatingModelID { get; set; }

        [XmlIgnore]
        public long PropertiesModelID { get; set; }

        private string _header = "";
        public string Header { get { return _header; } set { _header = value; NotifyPropertyChanged("Header"); } }

        private int _summary = 0;
        public int Summary { get { return _summary; } set { _summary = value; NotifyPropertyChanged("Summary"); } }

        /// <summary>
        /// This is a plain auto-property with no change notification. PropertiesModel sets it to
        /// the entry's position plus one whenever a RatingHeader setter runs.
        /// </summary>
        public int RatingNumber { get; set; }

        private int _DbID = 0;
        public virtual int DbID { get => _DbID; set { _DbID = value; NotifyPropertyChanged("DbID"); } }

        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }
    }
}
