/*
 * Declares the inspection document model, which is both stored through sqlite-net and read or
 * written as XML. DocModel holds a cover image file, document properties, a list of forms and a
 * list of bookmarks. FormModel holds headings and ordering values, and BookmarkModel holds three
 * integers. Attributes split the two formats: Ignore keeps the nested lists and properties out of
 * the database row, and XmlIgnore keeps database keys out of the XML. Each model derives from
 * ModelBase, whose notifications let bound views refresh when a setter runs.
 */
using SQLite;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Pribedor.InspectionModels
{
    /// <summary>
    /// Serialized as a Doc root element and stored in the PribedorDocs table; the members marked
    /// Ignore are not columns of that row.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Doc")]
    [TableAttribute("PribedorDocs")]
    public class DocModel : ModelBase
    {
        /// <summary>
        /// sqlite-net assigns this key on insert; because XmlIgnore leaves it out of the XML, a
        /// document read from XML has it at zero until it is inserted.
        /// </summary>
        [PrimaryKeyAttribute(),
        AutoIncrementAttribute()]
        [XmlIgnore]
        public long DocModelID { get; set; }

        private string _coverImageFile = string.Empty;
        /// <summary>
        /// With no Xml attribute, XmlSerializer writes this as a CoverImageFile element; the field
        /// starts empty rather than null.
        /// </summary>
        public string CoverImageFile { get=>_coverImageFile; set
            {
                _coverImageFile = value;
                RaisePropertyChanged("CoverImageFile");
            }
        }

        /// <summary>
        /// Not a database column, but it has no XmlIgnore, so it is still serialized as a
        /// Properties element.
        /// </summary>
        [Ignore]
        public PropertiesModel Properties { get; set; }

        private List<FormModel> _Forms = new List<FormModel>();
        /// <summary>
        /// Written as a Forms element with one F child per form. The list starts empty, so a
        /// document without forms still has a non-null list. Replacing the list raises Forms, but
        /// adding items raises nothing because it is a plain List.
        /// </summary>
        [XmlArray("Forms"), XmlArrayItem("F")]
        [Ignore]
        public List<FormModel> Forms
        {
            get
            {
                return _Forms;
            }
            set
            {
                _Forms = value;
                RaisePropertyChanged("Forms");
            }
        }

        private List<BookmarkModel> _Bookmarks = new List<BookmarkModel>();
        /// <summary>
        /// Written as a Bookmarks element with Bm children and, like Forms, kept out of the
        /// database row.
        /// </summary>
        [Ignore,
        XmlArray("Bookmarks"),
        XmlArrayItem("Bm")]
        public List<BookmarkModel> Bookmarks
        {
            get
            {
                return _Bookmarks;
            }
            set
            {
                _Bookmarks = value;
                RaisePropertyChanged("Bookmarks");
            }
        }
        /// <summary>
        /// Database-only link from this document row to its PribedorInspectionFile row.
        /// </summary>
        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }

    }
    /// <summary>
    /// The key has no AutoIncrement, so the caller must set a unique FormModelID before inserting.
    /// </summary>
    [TableAttribute("PribedorForms")]
    public class FormModel : ModelBase
    {
        private bool _IsSelected = false;
        private bool _Required = false;
        private int _index;

        [PrimaryKeyAttribute()]
        [XmlIgnore]
        public long FormModelID { get; set; }
        [XmlIgnore]
        public long DocModelID { get; set; }

        [XmlIgnore]
        public string HeaderText
        {
            get
            {
                // Returns at most the first four characters of Name: "Roofing" gives "Roof", "Gas"
                // stays "Gas", and a null or empty name gives an empty string.
                if (!string.IsNullOrEmpty(_Name))
                {
                    return _Name.Length > 4 ? _Name.Substring(0, 4) : _Name;
                }
                return "";
            }
        }


        private string _Name = "";
        [XmlElement("N")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                // MenuName is computed from Name, so the setter announces both properties.
                NotifyPropertyChanged("Name");
                NotifyPropertyChanged("MenuName");
            }
        }

        /// <summary>
        /// Gives the same four-character result as HeaderText, read through the Name property; it
        /// is neither stored nor serialized.
        /// </summary>
        [Ignore,
        XmlIgnore]
        public string MenuName
        {
            get
            {
                if (!string.IsNullOrEmpty(Name))
                {
                    return Name.Length > 4 ? Name.Substring(0, 4) : Name;
                }
                return "";
            }
        }


        /// <summary>
        /// UI selection flag only; it is neither a column nor part of the XML.
        /// </summary>
        [Ignore(),
       XmlIgnore]
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }


        private string _ID = "";
        [XmlAttribute("I")]
        public string ID
        {
            get
            {
                return _ID;
            }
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
            get
            {
                return _SubID;
            }
            set
            {
                _SubID = value;
                NotifyPropertyChanged("SubID");
            }
        }

        /// <summary>
        /// With no Xml attribute, this is written as a Template element and also stored as a
        /// column.
        /// </summary>
        private string _Template = "";
        public string Template
        {
            get
            {
                return _Template;
            }
            set
            {
                _Template = value;
                NotifyPropertyChanged("Template");
            }
        }

        /// <summary>
        /// Written as the Rq attribute with the value true or false.
        /// </summary>
        [XmlAttribute("Rq")]
        public bool Required
        {
            get
            {
                return _Required;
            }
            set
            {
                _Required = value;
                NotifyPropertyChanged("Required");
            }
        }

        /// <summary>
        /// Written as an Hs element with H children and kept out of the form's row.
        /// </summary>
        private List<HeadingModel> _Headings = new List<HeadingModel>();

        [XmlArray("Hs"),
        XmlArrayItem("H"),
        Ignore()]
        public virtual List<HeadingModel> Headings
        {
            get
            {
                return _Headings;
            }
            set
            {
                _Headings = value;
                NotifyPropertyChanged("Headings");
            }
        }

        /// <summary>
        /// A decimal stored as a column and serialized under its own name; it starts at zero.
        /// </summary>
        private decimal _OrderCounter = 0.0m;
        public decimal OrderCounter
        {
            get
            {
                return _OrderCounter;
            }
            set
            {
                _OrderCounter = value;
                NotifyPropertyChanged("OrderCounter");
            }
        }


        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }

        /// <summary>
        /// Indexed, so database queries that filter or sort on Index can use the index.
        /// AppStateModel copies this value into SaveState.Form when a form is selected.
        /// </summary>
        [IndexedAttribute]
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
                NotifyPropertyChanged("Index");
            }
        }

    }

    /// <summary>
    /// Stored in PribedorBookmarks with an auto-assigned key that is left out of the XML; Form,
    /// Heading and Subheading are written as elements named after the properties.
    /// </summary>
    [TableAttribute("PribedorBookmarks")]
    public class BookmarkModel : ModelBase
    {
        [PrimaryKeyAttribute(),
        AutoIncrementAttribute,
        XmlIgnore]
        public long BookmarkID { get; set; }


        private int _Form = 0;
        public int Form
        {
            get
            {
                return _Form;
            }
            set
            {
                _Form = value;
                NotifyPropertyChanged("Form");
            }
        }

        private int _Heading = 0;
        public int Heading
        {
            get
            {
                return _Heading;
            }
            set
            {
                _Heading = value;
                NotifyPropertyChanged("Heading");
            }
        }

        private int _Subheading = 0;
        public int Subheading
        {
            get
            {
                return _Subheading;
            }
            set
            {
                _Subheading = value;
                NotifyPropertyChanged("Subheading");
            }
        }
        /// <summary>
        /// These two IDs tie a bookmark row to its document and file, and they exist only in the
        /// database.
        /// </summary>
        [XmlIgnore]
        public long DocModelID { get; set; }

        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }
    }

    /// <summary>
    /// Provides two ways to raise PropertyChanged; both do nothing when no handler is attached.
    /// </summary>
    public abstract class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The caller passes the name explicitly, which lets one setter announce other properties
        /// as well, as Name does with MenuName.
        /// </summary>
        public void NotifyPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }

        }

        /// <summary>
        /// If no argument is given, the compiler fills prop with the calling member's name; the
        /// setters shown here pass their names explicitly.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName] string prop = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
