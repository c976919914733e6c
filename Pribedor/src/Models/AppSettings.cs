/*
 * Keeps the application settings as a JSON string in a single database column and exposes them as
 * a typed AppSettings object. Changes made to that object are serialized back into the string.
 */
using SQLite;
using Pribedor.InspectionModels;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Pribedor.Models
{
    /// <summary>
    /// Only SettingsModelID and SettingsInfo become columns; AppSettingsInfo is computed from the
    /// JSON on each read.
    /// </summary>
    public class SettingsModel : ModelBase
    {
        [PrimaryKeyAttribute,
        AutoIncrementAttribute,
        XmlIgnore]
        public long SettingsModelID { get; set; }

        public string SettingsInfo { get; set; }

        [XmlIgnore]
        [Ignore]
        public AppSettings AppSettingsInfo
        {
            get
            {
                // When no JSON is stored yet, assigning a default AppSettings through the setter
                // fills SettingsInfo with serialized defaults (both flags true), so the
                // deserialize below has text to read.
                if( string.IsNullOrEmpty(SettingsInfo))
                {
                    AppSettingsInfo = new AppSettings();
                }

                // Each read returns a new object. The handler reserializes that object into
                // SettingsInfo after each property change, so toggling VibrationOnTap on the
                // returned instance updates the stored string. Two reads, however, give two
                // separate objects.
                var appSettings = JsonConvert.DeserializeObject<AppSettings>(SettingsInfo);
                appSettings.PropertyChanged += (s, e) =>
                {
                    SettingsInfo = JsonConvert.SerializeObject(appSettings);
                };
                return appSettings;
            }
            set
            {
                // Assigning null leaves the stored JSON unchanged.
                if(value!=null)
                {
                    SettingsInfo = JsonConvert.SerializeObject(value);
                }
            }
        }


    }

    public class AppSettings: ModelBase
    {
        private bool _AutoSavePhotos = true;
        public bool AutoSavePhotos
        {
            get => _AutoSavePhotos;
            set
            {
                _AutoSavePhotos = value;
                RaisePropertyChanged("AutoSavePhotos");
            }
        }

        private bool _VibrationOnTap = true;
        public bool VibrationOnTap
        {
            get
            {
                return _VibrationOnTap;
            }
            set
            {
                _VibrationOnTap = value;
                RaisePropertyChanged("VibrationOnTap");
            }
        }


    }
}
