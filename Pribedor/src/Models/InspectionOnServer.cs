/*
 * Describes an inspection saved on the server and builds a one-line display text from its
 * filename, status and save date.
 */
using System;

namespace Pribedor.Models
{
    public class InspectionOnServer
    {
		public string Name {get;set;}

		public DateTime SavedOn {get;set;}
			
		public string Filename {get;set;}

		private string _InspectionStatus = "";
		public string InspectionStatus	{ get { return _InspectionStatus; } set { _InspectionStatus = value; } }
		/// <summary>
		/// Joins the parts with hyphens and formats the date as two-digit month, day and year; the
		/// "/" becomes the current culture's date separator.
		/// </summary>
		public string InspectionText { get { return (Filename + "-" + InspectionStatus + "-" + SavedOn.ToString("MM/dd/yy")); } }
    }
}
