/*
 * Describes inspection files for listing and groups them into titled, observable collections.
 * InspectionFile is a plain record of name, file, date, status, client or server location and
 * download details. InspectionFileGroup is an ObservableCollection of these files with a Title and
 * a Busy flag.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Pribedor.Models
{
    public class InspectionFile
    {
        public string Name { get; set; }

		public string File{get;set;}

		public DateTime Date{get;set;}

		public string Status{get;set;}

		public enum eLocation { Client, Server }
		public eLocation Location{get;set;}

		public string DownloadedBy{get;set;}
        public DateTime? DownloadedOn { get; set; }

        public long PribedorInspectionFileID { get; set; }
    }
    /// <summary>
    /// Listing INotifyPropertyChanged again maps that interface to the event declared here, so
    /// listeners that subscribe through the interface receive the Busy notifications raised by this
    /// class.
    /// </summary>
    public class InspectionFileGroup: ObservableCollection<InspectionFile>, INotifyPropertyChanged
    {
        bool _busy = false;
        

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string prop = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        public string Title { get; set; }

        public bool Busy
        {
            get
            {
                return _busy;
            }
            set
            {
                _busy = value;
                RaisePropertyChanged("Busy");
            }
        }


        /// <summary>
        /// Title is set once here, and later changes to it raise no notification.
        /// </summary>
        public InspectionFileGroup(string title)
        {
            Title = title;
        }




        public static IList<InspectionFileGroup> All { get; private set; }
    }
}
