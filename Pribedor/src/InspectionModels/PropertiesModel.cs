/*
 * Holds the settings of an inspection as a row of the PribedorProperties SQLite table, such as the
 * form group, job id, summary document and rating switches. Numbered flat properties mirror three
 * lists: SummaryLabel1 to 8 feed SummaryLabels, RatingHeader1 to 5 feed Ratings, and
 * RatedSummaryLabel1 to 8 feed RatedSummaryLabels. The lists are excluded from both the table and
 * the XML, so the flat properties are what get stored and serialized. Their setters rebuild the
 * lists whenever a loader assigns them. Setting a higher number first pads the list with new
 * entries up to that position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MB = Pribedor.InspectionModels;
using System.Xml.Serialization;
using SQLite;
using Xamarin.Forms.Internals;

namespace Pribedor.InspectionModels
{
    [TableAttribute("PribedorProperties")]
    public class PropertiesModel : ModelBase
    {
        /// <summary>
        /// AutoIncrement lets SQLite assign this id on insert. Heading and menu rows differ: their
        /// ids must be set before insert.
        /// </summary>
        [PrimaryKey, AutoIncrement, XmlIgnore]
        public long PropertiesModelID { get; set; }

        /// <summary>
        /// DocModelID and PribedorInspectionFileID are link ids kept in the table but left out of
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public long DocModelID { get; set; }

        [XmlIgnore]
        public long PribedorInspectionFileID { get; set; }

        string _formGroup = "";
        public string FormGroup { get { return _formGroup; } set { _formGroup = value; NotifyPropertyChanged("FormGroup"); } }

        private string _jobID = "";
        [XmlElement("JobID")]
        public string JobID { get { return _jobID; } set { _jobID = value; NotifyPropertyChanged("JobID"); } }

        private string _summaryDocument = "";
        public string SummaryDocument { get { return _summaryDocument; } set { _summaryDocument = value; NotifyPropertyChanged("SummaryDocument"); } }

        /// <summary>
        /// UseRatedSummary, RatingIsNarrative, RatingCount and RatingGUID carry no attributes. Each
        /// one is both a table column and an XML element named after the property.
        /// </summary>
        private bool _useRatedSummary = false;
        public bool UseRatedSummary { get { return _useRatedSummary; } set { _useRatedSummary = value; NotifyPropertyChanged("UseRatedSummary"); } }

        private bool _ratingIsNarrative = false;
        public bool RatingIsNarrative { get { return _ratingIsNarrative; } set { _ratingIsNarrative = value; NotifyPropertyChanged("RatingIsNarrative"); } }

        /// <summary>
        /// Within this class, only RatingsVisible reads RatingCount. Zero makes RatingsVisible
        /// false whatever the headers hold.
        /// </summary>
        private int _ratingCount = 0;
        public int RatingCount { get { return _ratingCount; } set { _ratingCount = value; NotifyPropertyChanged("RatingCount"); } }

        private string _ratingGUID = "";
        public string RatingGUID { get { return _ratingGUID; } set { _ratingGUID = value; NotifyPropertyChanged("RatingGUID"); } }


        /// <summary>
        /// The SummaryLabelN setters fill this list. If it is replaced with null, those setters
        /// throw a NullReferenceException on Count.
        /// </summary>
        private List<MB.SummaryLabelModel> _summaryLabels = new List<SummaryLabelModel>();
        [Ignore, XmlIgnore]
        public virtual List<MB.SummaryLabelModel> SummaryLabels { get => _summaryLabels; set { _summaryLabels = value; NotifyPropertyChanged("SummaryLabels"); } }

        private string _SummaryLabel1 = "";
        [XmlElement("SummaryLabel1")]
        public string SummaryLabel1
        {
            get { return _SummaryLabel1; }
            // The getter returns the backing string, not SummaryLabels[0].Label. Editing the list
            // directly therefore leaves SummaryLabel1 unchanged. This setter raises no change for
            // SummaryLabel1 itself.
            set
            {
                _SummaryLabel1 = value;
                // An if is enough here because one Add reaches a count of 1. The higher labels
                // loop instead, since they may need several entries.
                if (SummaryLabels.Count < 1)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[0].Label = value;
            }
        }

        private string _SummaryLabel2 = "";
        [XmlElement("SummaryLabel2")]
        public string SummaryLabel2
        {
            get { return _SummaryLabel2; }
            set
            {
                _SummaryLabel2 = value;
                // Setting SummaryLabel2 on an empty list adds two models and writes only index 1.
                // Index 0 keeps whatever label a new SummaryLabelModel starts with.
                while (SummaryLabels.Count < 2)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[1].Label = value;
            }
        }

        private string _SummaryLabel3 = "";
        [XmlElement("SummaryLabel3")]
        public string SummaryLabel3
        {
            get { return _SummaryLabel3; }
            set
            {
                _SummaryLabel3 = value;
                // With a list holding one entry, two models are added, the count reaches 3, and
                // index 2 receives the label.
                while (SummaryLabels.Count < 3)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[2].Label = value;
            }
        }

        private string _SummaryLabel4 = "";
        [XmlElement("SummaryLabel4")]
        public string SummaryLabel4
        {
            get { return _SummaryLabel4; }
            set
            {
                _SummaryLabel4 = value;
                // With two entries already present, two more are added. Index 2 stays untouched
                // for SummaryLabel3 to fill later.
                while (SummaryLabels.Count < 4)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[3].Label = value;
            }
        }

        private string _SummaryLabel5 = "";
        [XmlElement("SummaryLabel5")]
        public string SummaryLabel5
        {
            get { return _SummaryLabel5; }
            set
            {
                _SummaryLabel5 = value;
                // If SummaryLabel8 has already been set, the list holds eight entries, so the loop
                // adds nothing and only index 4 changes.
                while (SummaryLabels.Count < 5)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[4].Label = value;
            }
        }

        private string _SummaryLabel6 = "";
        [XmlElement("SummaryLabel6")]
        public string SummaryLabel6
        {
            get { return _SummaryLabel6; }
            set
            {
                _SummaryLabel6 = value;
                // Once the loop ends, the count is at least 6, so index 5 exists and the write
                // cannot go out of range.
                while (SummaryLabels.Count < 6)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[5].Label = value;
            }
        }

        private string _SummaryLabel7 = "";
        [XmlElement("SummaryLabel7")]
        public string SummaryLabel7
        {
            get { return _SummaryLabel7; }
            set
            {
                _SummaryLabel7 = value;
                // Label 7 maps to index 6. The number in each setter's name is always its index
                // plus one.
                while (SummaryLabels.Count < 7)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[6].Label = value;
            }
        }

        private string _SummaryLabel8 = "";
        [XmlElement("SummaryLabel8")]
        public string SummaryLabel8
        {
            get { return _SummaryLabel8; }
            set
            {
                _SummaryLabel8 = value;
                // Setting SummaryLabel8 first on an empty list creates all eight models at once.
                // The lower setters then only overwrite labels.
                while (SummaryLabels.Count < 8)
                {
                    SummaryLabels.Add(new MB.SummaryLabelModel());
                }
                SummaryLabels[7].Label = value;
            }
        }

        /// <summary>
        /// This list is excluded from the table and the XML. The RatingHeaderN setters build it.
        /// </summary>
        private List<MB.RatingModel> _ratings = new List<RatingModel>();

        [Ignore, XmlIgnore]
        public virtual List<MB.RatingModel> Ratings { get => _ratings; set { _ratings = value; NotifyPropertyChanged("Ratings"); } }

        private string _RatingHeader1 = "";
        public string RatingHeader1
        {
            get { return _RatingHeader1; }
            // The setter pads Ratings with new RatingModel instances, writes the header and sets
            // RatingNumber to 1. Every entry reached through these setters gets a number equal to
            // its position plus one.
            set
            {
                _RatingHeader1 = value;
                while (Ratings.Count < 1)
                {
                    Ratings.Add(new RatingModel());
                }
                Ratings[0].Header = value;
                Ratings[0].RatingNumber = 1;
            }
        }

        private string _RatingHeader2 = "";
        public string RatingHeader2
        {
            get { return _RatingHeader2; }
            set
            {
                _RatingHeader2 = value;
                // Setting only RatingHeader2 on an empty list adds two ratings. Ratings[1] gets
                // the header and number 2. Ratings[0] keeps the RatingModel defaults, an empty
                // header and number 0, until RatingHeader1 runs.
                while (Ratings.Count < 2)
                {
                    Ratings.Add(new RatingModel());
                }
                Ratings[1].Header = value;
                Ratings[1].RatingNumber = 2;
            }
        }

        private string _RatingHeader3 = "";
        public string RatingHeader3
        {
            get { return _RatingHeader3; }
            set
            {
                _RatingHeader3 = value;
                // If Ratings holds one entry, it gains two. The new index 1 gets no number until
                // RatingHeader2 runs.
                while (Ratings.Count < 3)
                {
                    Ratings.Add(new RatingModel());
                }
                Ratings[2].Header = value;
                Ratings[2].RatingNumber = 3;
            }
        }

        private string _RatingHeader4 = "";
        public string RatingHeader4
        {
            get { return _RatingHeader4; }
            set
            {
                _RatingHeader4 = value;
                // Calling this again with a new header replaces Ratings[3].Header and reassigns
                // the same number 4. No entry is added.
                while (Ratings.Count < 4)
                {
                    Ratings.Add(new RatingModel());
                }
                Ratings[3].Header = value;
                Ratings[3].RatingNumber = 4;
            }
        }

        private string _RatingHeader5 = "";
        public string RatingHeader5
        {
            get { return _RatingHeader5; }
            set
            {
                _RatingHeader5 = value;
                // Five is the most entries these setters create. Ratings holds more only if
                // entries are added to it or the list is replaced directly.
                while (Ratings.Count < 5)
                {
                    Ratings.Add(new RatingModel());
                }
                Ratings[4].Header = value;
                Ratings[4].RatingNumber = 5;
            }
        }

        /// <summary>
        /// This is computed on each read and raises no change of its own. Because it has no setter,
        /// XmlSerializer skips it.
        /// </summary>
        public bool RatingsVisible
        {
            get
            {
                // The Count check runs before Ratings[0] is read, which avoids an out-of-range
                // index on an empty list. For example, RatingCount 3 with only RatingHeader2 set
                // gives false, because the padded Ratings[0] has an empty header.
                if (RatingCount > 0 && Ratings.Count > 0 && !string.IsNullOrEmpty(Ratings[0].Header))
                {
                    return true;
                }
                return false;
            }
        }

        private List<string> _RatedSummaryLabels = new List<string>();
        [XmlIgnore, Ignore]
        public List<string> RatedSummaryLabels { get {return _RatedSummaryLabels; } set { _RatedSummaryLabels = value; RaisePropertyChanged(nameof(RatedSummaryLabels));  } }

        [XmlElement("RatedSummaryLabel1")]
        public string RatedSummaryLabel1
        {
            get
            {
                // When the list is too short the getter returns an empty string instead of
                // throwing. With two entries, index 0 is read here.
                if (RatedSummaryLabels.Count >= 1)
                {
                    return RatedSummaryLabels[0];
                }
                return "";
            }
            set
            {
                // An empty list gains one empty string, then index 0 is overwritten.
                while (RatedSummaryLabels.Count < 1)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[0] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel1));
            }
        }

        [XmlElement("RatedSummaryLabel2")]
        public string RatedSummaryLabel2
        {
            get
            {
                if (RatedSummaryLabels.Count >= 2)
                {
                    return RatedSummaryLabels[1];
                }
                return "";
            }
            set
            {
                // Only missing slots are added, so existing text at index 0 is kept.
                while (RatedSummaryLabels.Count < 2)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[1] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel2));
            }
        }

        [XmlElement("RatedSummaryLabel3")]
        public string RatedSummaryLabel3
        {
            get
            {
                if (RatedSummaryLabels.Count >= 3)
                {
                    return RatedSummaryLabels[2];
                }
                return "";
            }
            set
            {
                // Setting RatedSummaryLabel3 to "Good" on an empty list gives ["", "", "Good"].
                // RatedSummaryLabel1 then reads as an empty string.
                while (RatedSummaryLabels.Count < 3)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[2] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel3));
            }
        }

        [XmlElement("RatedSummaryLabel4")]
        public string RatedSummaryLabel4
        {
            get
            {
                if (RatedSummaryLabels.Count >= 4)
                {
                    return RatedSummaryLabels[3];
                }
                return "";
            }
            set
            {
                // Setting an empty string here still grows the list to four entries. The count
                // therefore reflects the highest label set, not how many labels are non-empty.
                while (RatedSummaryLabels.Count < 4)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[3] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel4));
            }
        }

        [XmlElement("RatedSummaryLabel5")]
        public string RatedSummaryLabel5
        {
            get
            {
                if (RatedSummaryLabels.Count >= 5)
                {
                    return RatedSummaryLabels[4];
                }
                return "";
            }
            set
            {
                // When eight labels have already been set, no padding occurs and only index 4 is
                // replaced.
                while (RatedSummaryLabels.Count < 5)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[4] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel5));
            }
        }

        [XmlElement("RatedSummaryLabel6")]
        public string RatedSummaryLabel6
        {
            get
            {
                // A count of at least 6 guarantees that index 5 exists.
                if (RatedSummaryLabels.Count >= 6)
                {
                    return RatedSummaryLabels[5];
                }
                return "";
            }
            set
            {
                while (RatedSummaryLabels.Count < 6)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[5] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel6));
            }
        }

        [XmlElement("RatedSummaryLabel7")]
        public string RatedSummaryLabel7
        {
            get
            {
                if (RatedSummaryLabels.Count >= 7)
                {
                    return RatedSummaryLabels[6];
                }
                return "";
            }
            set
            {
                // Setting this on a list of three adds four empty strings, indices 3 to 6, then
                // replaces index 6.
                while (RatedSummaryLabels.Count < 7)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[6] = value;
                RaisePropertyChanged(nameof(RatedSummaryLabel7));
            }
        }

        [XmlElement("RatedSummaryLabel8")]
        public string RatedSummaryLabel8
        {
            get
            {
                if (RatedSummaryLabels.Count >= 8)
                {
                    return RatedSummaryLabels[7];
                }
                return "";
            }
            set
            {
                while (RatedSummaryLabels.Count < 8)
                {
                    RatedSummaryLabels.Add("");
                }
                RatedSummaryLabels[7] = value;
                // The change is raised only for RatedSummaryLabel8. Listeners on
                // RatedSummaryLabels are not notified, because the list object stays the same.
                RaisePropertyChanged(nameof(RatedSummaryLabel8));
            }
        }
    }
}
