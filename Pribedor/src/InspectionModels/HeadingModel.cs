/*
 * Describes one heading of an inspection form. It is stored as a row of the PribedorHeadings
 * SQLite table and written to XML under short element and attribute names. FormModelID and
 * PribedorInspectionFileID are table-only columns, and FormModelID is indexed. Subheadings travel
 * only in the XML, because the list is excluded from the table. Each setter stores the value first
 * and then raises a property change carrying the property's name.
 */
using PCLStorage;
using SQLite;
using System;
using System.Collections.Generic;
using MB = Pribedor.InspectionModels;
using System.Xml.Serialization;
using Xamarin.Forms.Internals;

namespace Pribedor.InspectionModels
{
    [TableAttribute("PribedorHeadings")]
    public class HeadingModel : ModelBase, IInspectionComponent
    {
        /// <summary>
        /// There is no AutoIncrement here, so SQLite-net inserts whatever id is already set. A
        /// unique id has to be assigned before insert.
        /// </summary>
        [PrimaryKey]
        [XmlIgnore]
        public long HeadingModelID { get; set; }

        [XmlIgnore]
        [Indexed]
        public long FormModelID { get; set; }

        private string _Name = "";
        [XmlElement("N")]
        public string Name { get { return _Name; } set { _Name = value; NotifyPropertyChanged("Name"); } }
        private string _ID = "";
        [XmlAttribute("I")]
        public string ID { get { return _ID; } set { _ID = value; NotifyPropertyChanged("ID"); } }
        private string _SubID = "";
        [XmlAttribute("S")]
        public string SubID { get { return _SubID; } set { _SubID = value; NotifyPropertyChanged("SubID"); } }

        private string _Template = "";
        [XmlAttribute("T")]
        public string Template { get { return _Template; } set { _Template = value; NotifyPropertyChanged("Template"); } }

        private bool _Required = false;
        [XmlAttribute("Rq")]
        public bool Required { get { return _Required; } set { _Required = value; NotifyPropertyChanged("Required"); } }

        /// <summary>
        /// This has no XML attribute, so XmlSerializer writes it as an element named HeadingType by
        /// default. OrderCounter is handled the same way.
        /// </summary>
        private int _HeadingType = 0;
        public int HeadingType { get { return _HeadingType; } set { _HeadingType = value; NotifyPropertyChanged("HeadingType"); } }

        private List<MB.SubheadingModel> _subheadings = new List<MB.SubheadingModel>();
        /// <summary>
        /// This is serialized as an Ss element holding one S element per subheading. Replacing the
        /// whole list raises a change, but adding items to the existing list does not.
        /// </summary>
        [XmlArray("Ss")]
        [XmlArrayItem("S")]
        [Ignore]
        public virtual List<MB.SubheadingModel> Subheadings { get { return _subheadings; } 
            set { _subheadings = value; NotifyPropertyChanged("Subheadings"); } }

        private int _index = 0;
        /// <summary>
        /// This is indexed in the table, unlike Index on menu items.
        /// </summary>
        [Indexed]
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
                NotifyPropertyChanged(nameof(Index));
            }
        }

        private decimal _OrderCounter = 0.0M;
        public decimal OrderCounter { get { return _OrderCounter; } set { _OrderCounter = value; NotifyPropertyChanged("OrderCounter"); } }
        
        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }
    }
}
