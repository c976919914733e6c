/*
 * Represents an inspection subheading, stored as a SQLite row in PribedorSubheadings and also
 * written to XML under short element and attribute names. Each settable property stores its value
 * and raises a change notification. Some setters also notify computed properties that depend on
 * them, such as SummaryVisible, CheckedItemsString and BackgroundColor. Properties marked Ignore
 * stay out of the table and those marked XmlIgnore stay out of the XML, so UI-only state such as
 * selection is kept in neither. The smaller classes wrap a subheading for preview or carry a pair
 * of summary labels.
 */
using System;
using System.Collections.Generic;
using PCLStorage;
using Plugin.Media.Abstractions;
using System.ComponentModel;
using SQLite;
using System.Xml.Serialization;
using Pribedor.Models;
using Xamarin.Forms;
using Pribedor.Utils;

namespace Pribedor.InspectionModels
{
    [Table("PribedorSubheadings")]
    public class SubheadingModel : ModelBase, IInspectionComponent
    {
        #region Properties

        /// <summary>
        /// The database key is left out of XML, so an instance read back from XML has 0 here until
        /// it is assigned.
        /// </summary>
        [PrimaryKey]
        [XmlIgnore]
        public Int64 SubheadingModelID { get; set; }

        /// <summary>
        /// Links the row to its heading; LoadSubheadings in Globals filters on this indexed column.
        /// </summary>
        [XmlIgnore]
        [Indexed]
        public Int64 HeadingModelID { get; set; }

        /// <summary>
        /// Selection lives only in memory. The setter also notifies BackgroundColor so any binding
        /// to it is refreshed.
        /// </summary>
        private bool _IsSelected;
        [Ignore]
        [XmlIgnore]
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;
                RaisePropertyChanged("IsSelected");
                NotifyPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Memory-only like IsSelected; nothing in this class sets it.
        /// </summary>
        private bool _ShowTapToEdit;
        [Ignore]
        [XmlIgnore]
        public bool ShowTapToEdit
        {
            get { return _ShowTapToEdit; }
            set
            {
                _ShowTapToEdit = value;
                RaisePropertyChanged("ShowTapToEdit");
            }
        }

        private double _RatingRowHeight;
        /// <summary>
        /// Marked XmlIgnore but not Ignore, so this value is left out of XML but is still a table
        /// column, as are the rating flags below.
        /// </summary>
        [XmlIgnore]
        public double RatingRowHeight
        {
            get { return _RatingRowHeight; }
            set
            {
                _RatingRowHeight = value;
                RaisePropertyChanged("RatingRowHeight");
            }
        }

        /// <summary>
        /// A derived flag that the five slot setters keep equal to the OR of their values; a value
        /// assigned here directly lasts only until the next slot flag changes.
        /// </summary>
        private bool _RatingsVisible;
        [XmlIgnore]
        public bool RatingsVisible
        {
            get { return _RatingsVisible; }
            set
            {
                _RatingsVisible = value;
                RaisePropertyChanged("RatingsVisible");
            }
        }

        /// <summary>
        /// Each slot setter recomputes RatingsVisible. With only slot 3 true, RatingsVisible is
        /// true; setting Rating3Visible back to false leaves no slot true, so RatingsVisible
        /// becomes false.
        /// </summary>
        private bool _Rating1Visible;
        [XmlIgnore]
        public bool Rating1Visible
        {
            get { return _Rating1Visible; }
            set
            {
                _Rating1Visible = value;
                RaisePropertyChanged("Rating1Visible");
                RatingsVisible = Rating1Visible || Rating2Visible || Rating3Visible || Rating4Visible || Rating5Visible;
            }
        }

        private bool _Rating2Visible;
        [XmlIgnore]
        public bool Rating2Visible
        {
            get { return _Rating2Visible; }
            set
            {
                _Rating2Visible = value;
                RaisePropertyChanged("Rating2Visible");
                RatingsVisible = Rating1Visible || Rating2Visible || Rating3Visible || Rating4Visible || Rating5Visible;
            }
        }

        private bool _Rating3Visible;
        [XmlIgnore]
        public bool Rating3Visible
        {
            get { return _Rating3Visible; }
            set
            {
                _Rating3Visible = value;
                RaisePropertyChanged("Rating3Visible");
                RatingsVisible = Rating1Visible || Rating2Visible || Rating3Visible || Rating4Visible || Rating5Visible;
            }
        }

        private bool _Rating4Visible;
        [XmlIgnore]
        public bool Rating4Visible
        {
            get { return _Rating4Visible; }
            set
            {
                _Rating4Visible = value;
                RaisePropertyChanged("Rating4Visible");
                RatingsVisible = Rating1Visible || Rating2Visible || Rating3Visible || Rating4Visible || Rating5Visible;
            }
        }

        private bool _Rating5Visible;
        [XmlIgnore]
        public bool Rating5Visible
        {
            get { return _Rating5Visible; }
            set
            {
                _Rating5Visible = value;
                RaisePropertyChanged("Rating5Visible");
                RatingsVisible = Rating1Visible || Rating2Visible || Rating3Visible || Rating4Visible || Rating5Visible;
            }
        }

        /// <summary>
        /// The checked flags are independent of the visible flags; hiding a slot does not clear its
        /// checked state.
        /// </summary>
        private bool _rating1Checked;
        [XmlIgnore]
        public bool Rating1Checked
        {
            get { return _rating1Checked; }
            set
            {
                _rating1Checked = value;
                RaisePropertyChanged("Rating1Checked");
            }
        }

        private bool _rating2Checked;
        [XmlIgnore]
        public bool Rating2Checked
        {
            get { return _rating2Checked; }
            set
            {
                _rating2Checked = value;
                RaisePropertyChanged("Rating2Checked");
            }
        }

        private bool _rating3Checked;
        [XmlIgnore]
        public bool Rating3Checked
        {
            get { return _rating3Checked; }
            set
            {
                _rating3Checked = value;
                RaisePropertyChanged("Rating3Checked");
            }
        }

        private bool _rating4Checked;
        [XmlIgnore]
        public bool Rating4Checked
        {
            get { return _rating4Checked; }
            set
            {
                _rating4Checked = value;
                RaisePropertyChanged("Rating4Checked");
            }
        }

        private bool _rating5Checked;
        [XmlIgnore]
        public bool Rating5Checked
        {
            get { return _rating5Checked; }
            set
            {
                _rating5Checked = value;
                RaisePropertyChanged("Rating5Checked");
            }
        }

        /// <summary>
        /// Written as XML element N; the setter notifies only Name.
        /// </summary>
        private string _Name = "";
        [XmlElement("N")]
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string _ID = "";
        /// <summary>
        /// A string identifier written as XML attribute I, separate from the numeric
        /// SubheadingModelID key.
        /// </summary>
        [XmlAttribute("I")]
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        private string _SubID = "";
        [XmlAttribute("S")]
        public string SubID
        {
            get { return _SubID; }
            set
            {
                _SubID = value;
                NotifyPropertyChanged("SubID");
            }
        }

        private string _Template = "";
        [XmlAttribute("Tm")]
        public string Template
        {
            get { return _Template; }
            set
            {
                _Template = value;
                NotifyPropertyChanged("Template");
            }
        }

        private bool _Required;
        [XmlAttribute("Rq")]
        public bool Required
        {
            get { return _Required; }
            set
            {
                _Required = value;
                NotifyPropertyChanged("Required");
            }
        }

        /// <summary>
        /// The narrative text, written as XML element Nt; it is separate from
        /// VerboseCombinedNarrative, which stays out of XML.
        /// </summary>
        private string _Narrative = "";
        [XmlElement("Nt")]
        public string Narrative
        {
            get { return _Narrative; }
            set
            {
                _Narrative = value;
                NotifyPropertyChanged("Narrative");
            }
        }

        /// <summary>
        /// Also notifies CheckedItemsString, because that property's getter is derived from this
        /// value.
        /// </summary>
        private string _VerboseCombinedNarrative = "";
        [XmlIgnore]
        public string VerboseCombinedNarrative
        {
            get { return _VerboseCombinedNarrative; }
            set
            {
                _VerboseCombinedNarrative = value;
                NotifyPropertyChanged("VerboseCombinedNarrative");
                NotifyPropertyChanged("CheckedItemsString");
            }
        }

        private string _Category = "";
        [XmlIgnore]
        public string Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                NotifyPropertyChanged("Category");
            }
        }

        private bool _Changed;
        [XmlAttribute("C")]
        public bool Changed
        {
            get { return _Changed; }
            set
            {
                _Changed = value;
                NotifyPropertyChanged("Changed");
            }
        }

        /// <summary>
        /// Written as XML element Sm; the setter also notifies SummaryVisible, which is computed
        /// from it.
        /// </summary>
        private int _Summary = 0;
        [XmlElement("Sm")]
        public int Summary
        {
            get { return _Summary; }
            set
            {
                _Summary = value;
                NotifyPropertyChanged("Summary");
                NotifyPropertyChanged("SummaryVisible");
            }
        }

        /// <summary>
        /// True for any nonzero Summary, negative values included. It has no setter and is
        /// refreshed through the Summary setter's notification.
        /// </summary>
        public bool SummaryVisible
        {
            get { if (Summary != 0) { return true; } else { return false; } }
        }

        private string _InspectorNote = "";
        [XmlElement("In")]
        public string InspectorNote
        {
            get { return _InspectorNote; }
            set
            {
                _InspectorNote = value;
                NotifyPropertyChanged("InspectorNote");
            }
        }

        private string _ImageFilename = "";
        [XmlElement("Im1")]
        public string ImageFilename
        {
            get { return _ImageFilename; }
            set
            {
                _ImageFilename = value;
                NotifyPropertyChanged("ImageFilename");
            }
        }


        private byte[] _Image1;
        /// <summary>
        /// The image bytes are written to XML as element Image, which XmlSerializer encodes as
        /// base64, and are also kept in the table.
        /// </summary>
        [XmlElement("Image")]
        public byte[] Image1
        {
            get { return _Image1; }
            set
            {
                _Image1 = value;
                NotifyPropertyChanged("Image1");
            }
        }

        private bool _Bookmark = false;
        [XmlAttribute("Bm")]
        public bool Bookmark
        {
            get { return _Bookmark; }
            set
            {
                _Bookmark = value;
                NotifyPropertyChanged("Bookmark");
            }
        }

        /// <summary>
        /// Kept in the table but left out of XML; null until a date is assigned.
        /// </summary>
        private DateTime? _BookmarkDate = null;
        [XmlIgnore]
        public DateTime? BookmarkDate
        {
            get { return _BookmarkDate; }
            set
            {
                _BookmarkDate = value;
                NotifyPropertyChanged("BookmarkDate");
            }
        }

        /// <summary>
        /// Not a table column, so menu items are loaded separately, as LoadMenuItems in Globals
        /// does. In XML they are written as an Ms element holding M elements. The list starts
        /// empty, but the setter accepts null.
        /// </summary>
        private List<MenuItemModel> _menuItems = new List<MenuItemModel>();
        [XmlArray("Ms")]
        [XmlArrayItem("M")]
        [Ignore]
        public virtual List<MenuItemModel> MenuItems
        {
            get { return _menuItems; }
            set
            {
                _menuItems = value;
                NotifyPropertyChanged("MenuItems");
            }
        }

        private int _HeadingKey = 0;
        [XmlIgnore]
        public virtual int HeadingKey
        {
            get { return _HeadingKey; }
            set
            {
                _HeadingKey = value;
                NotifyPropertyChanged("HeadingKey");
            }
        }

        /// <summary>
        /// A decimal value kept only in the table, not in XML.
        /// </summary>
        private decimal _OrderCounter = 0.0m;
        [XmlIgnore]
        public decimal OrderCounter
        {
            get { return _OrderCounter; }
            set
            {
                _OrderCounter = value;
                NotifyPropertyChanged("OrderCounter");
            }
        }


        /// <summary>
        /// A plain auto-property: unlike most properties here it raises no change notification. It
        /// is stored in the table but left out of XML.
        /// </summary>
        [XmlIgnore]
        public Int64 PribedorInspectionFileID { get; set; }


        /// <summary>
        /// Returns the placeholder "* Tap to Edit *" whenever VerboseCombinedNarrative is null or
        /// empty. The setter writes through to VerboseCombinedNarrative, so assigning "" makes the
        /// getter return the placeholder again. CheckedItemsString is notified twice, once by that
        /// setter and once here.
        /// </summary>
        [Ignore]
        [XmlIgnore]
        public string CheckedItemsString
        {
            get
            {
                if (string.IsNullOrEmpty(VerboseCombinedNarrative))
                    return "* Tap to Edit *";
                else
                    return VerboseCombinedNarrative;
            }
            set
            {
                VerboseCombinedNarrative = value;
                NotifyPropertyChanged("CheckedItemsString");
            }
        }

        /// <summary>
        /// Holds its own value and is not derived from VerboseCombinedNarrative or
        /// CheckedItemsString.
        /// </summary>
        private string _CheckedItemsOnlyString = "";
        [Ignore]
        [XmlIgnore]
        public string CheckedItemsOnlyString
        {
            get { return _CheckedItemsOnlyString; }
            set 
            { 
                _CheckedItemsOnlyString = value;
                NotifyPropertyChanged("CheckedItemsOnlyString");
            }
        }

        /// <summary>
        /// The order among sibling subheadings; LoadSubheadings sorts by it.
        /// </summary>
        private int _index;
        [Indexed]
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                NotifyPropertyChanged("Index");
            }
        }

        #endregion

    }

    /// <summary>
    /// Exposes a wrapped subheading's Name: with no subheading, reading returns an empty string and
    /// writing does nothing.
    /// </summary>
    public class SubheadingPreviewModel : IInspectionComponent
    {
        public SubheadingModel Subheading { get; set; }
       
        public string Name
        {
            get
            {
                if (Subheading != null)
                    return Subheading.Name;
                else
                    return string.Empty;
            }
            set
            {
                if (Subheading != null)
                    Subheading.Name = value;
            }
        }
        
        public object ViewModelRef { get; set; }
    }

    /// <summary>
    /// Forwards Name the same way as SubheadingPreviewModel and also carries an AppStateModel
    /// reference.
    /// </summary>
    public class SubheadingPreviewRatingsModel : IInspectionComponent
    {
        public AppStateModel State { get; set; }
        public SubheadingModel Subheading { get; set; }

        public string Name
        {
            get
            {
                if (Subheading != null)
                    return Subheading.Name;
                else
                    return string.Empty;
            }
            set
            {
                if (Subheading != null)
                    Subheading.Name = value;
            }
        }

        public object ViewModelRef { get; set; }
    }

    /// <summary>
    /// A notifying pair of label strings plus a DbID, with no SQLite or XML mapping attributes.
    /// </summary>
    public class SummaryLabelModel : ModelBase
    {
        private string _label = "";
        public string Label
        {
            get { return _label; }
            set 
            { 
                _label = value; 
                NotifyPropertyChanged("Label");
            }
        }

        private string _ratinglabel = "";
        public string RatingLabel
        {
            get { return _ratinglabel; }
            set 
            { 
                _ratinglabel = value; 
                NotifyPropertyChanged("RatingLabel"); 
            }
        }

        /// <summary>
        /// Virtual, so derived classes may override it; the setter raises a change notification
        /// like the labels.
        /// </summary>
        private int _DbID;
        public virtual int DbID
        {
            get { return _DbID; }
            set { _DbID = value; NotifyPropertyChanged("DbID"); }
        }


    }



}
