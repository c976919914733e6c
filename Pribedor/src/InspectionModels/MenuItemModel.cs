/*
 * Describes one menu entry. It is stored as a row of the PribedorMenuItems SQLite table, indexed
 * by SubheadingModelID, and written to XML with short element and attribute names. Setting Level
 * also recomputes Offset, so depth and spacing stay in step. NarrativeBackgroundColor and
 * GroupName are left out of both the table and the XML. Offset and HasSubItems are left out of the
 * XML only. Most setters store the value and then raise a property change carrying the property's
 * name.
 */
using System;
using Xamarin.Forms;
using MB = Pribedor.InspectionModels;
using System.Xml.Serialization;
using SQLite;
using Xamarin.Forms.Internals;

namespace Pribedor.InspectionModels
{
    [TableAttribute("PribedorMenuItems")]
    public class MenuItemModel : ModelBase
    {
        /// <summary>
        /// There is no AutoIncrement, so SQLite-net inserts the id already set. Each entry needs a
        /// unique id before insert.
        /// </summary>
        [PrimaryKey, XmlIgnore]
        public long MenuItemModelID { get; set; }
        [XmlIgnore]
        public long ParentMenuItemModelID { get; set; }
        [XmlIgnore, Indexed]
        public long SubheadingModelID { get; set; }
        
        private string _Name = "";
        [XmlElement("N")]
        public string Name { get { return _Name; } set { _Name = value; NotifyPropertyChanged("Name"); } }
        private string _ID = "";
        [XmlAttribute("I")]
        public string ID { get { return _ID; } set { _ID = value; NotifyPropertyChanged("ID"); } }
        private string _SubID = "";
        [XmlAttribute("S")]
        public string SubID { get { return _SubID; } set { _SubID = value; NotifyPropertyChanged("SubID"); } }

        private int _Level = 0;
        [XmlAttribute("Ml")]
        public int Level
        {
            get { return _Level; }
            // Offset is 40 per level: Level 0 gives 0.0, and Level 2 gives 80.0. Offset is not in
            // the XML, so reading the Ml attribute restores it through this setter. Setting Offset
            // directly afterwards overrides the derived value until Level is set again.
            set
            {
                _Level = value;
                NotifyPropertyChanged("Level");
                Offset = (value * 40);
            }
        }

        private double _Offset = 0.0;
        [XmlIgnore]
        public double Offset { get { return _Offset; } set { _Offset = value; NotifyPropertyChanged("Offset"); } }

        /// <summary>
        /// This is a plain auto-property, so changing it raises no property change.
        /// </summary>
        [XmlIgnore]
        public bool HasSubItems { get; set; } = false;
        private string _Text = "";
        [XmlElement("Mt")]
        public string Text { get { return _Text; } set { _Text = value; NotifyPropertyChanged("Text"); } }
        private bool _Checked = false;
        [XmlAttribute("Ck")]
        public bool Checked { get { return _Checked; } set { _Checked = value; NotifyPropertyChanged("Checked"); } }
        private bool _Defaulted = false;
        [XmlAttribute("Def")]
        public bool Defaulted { get { return _Defaulted; } set { _Defaulted = value; NotifyPropertyChanged("Defaulted"); } }
        private bool _Grouping = false;
        [XmlAttribute("Mg")]
        public bool Grouping { get { return _Grouping; } set { _Grouping = value; NotifyPropertyChanged("Grouping"); } }
        /// <summary>
        /// Summary has no attributes, so it becomes both a table column and an XML element named
        /// after the property. OrderCounter, Visible and Index are handled the same way.
        /// </summary>
        private int _Summary = 0;
        public int Summary { get { return _Summary; } set { _Summary = value; NotifyPropertyChanged("Summary"); } }

        private decimal _OrderCounter = 0.00M;
        public decimal OrderCounter { get { return _OrderCounter; } set { _OrderCounter = value; NotifyPropertyChanged("OrderCounter"); } }

        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }
        [Ignore, XmlIgnore]
        public Color NarrativeBackgroundColor { get { return _NarrativeBackgroundColor;} set { _NarrativeBackgroundColor = value; RaisePropertyChanged(nameof(NarrativeBackgroundColor)); } }
        /// <summary>
        /// The default is Color.Black. Because the value is neither stored nor serialized, every
        /// loaded entry starts black until something sets it.
        /// </summary>
        private Color _NarrativeBackgroundColor = Color.Black;

        [Ignore, XmlIgnore]
        public string GroupName { get { return _GroupName; } set { _GroupName = value; NotifyPropertyChanged("GroupName"); } }
        private string _GroupName = "";


        private bool _visible = true;
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                NotifyPropertyChanged(nameof(Visible));
            }
        }

        private int _index = 0;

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

    }
}
