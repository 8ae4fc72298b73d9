/*
 * Holds the save-related settings as seven public fields and copies them to and from an
 * ISettingDictionary under fixed string keys. SetInSettingDictionary writes all seven fields.
 * FromSettingsDictionary starts from a default instance and reads each key, passing that field's
 * default value as the getter's second argument. The key constants link the two methods, so
 * writing and reading must keep using the same key and the same string or bool accessor.
 */
using Thorlabs.TELDEVIA.CoreInterfaces;

namespace Thorlabs.TELDEVIA.ZalsaTia
{
    public class SaveConfigurationSettingsParameters
    {
        /// <summary>
        /// These strings are the names stored in the dictionary. Renaming one makes
        /// FromSettingsDictionary look under the new name, so values saved under the old name are
        /// no longer read.
        /// </summary>
        const string identifier_imageSaveType = "ImageSaveType";
        const string identifier_timedSeriesAndRecordType = "TimedSeriesAndRecordType";
        const string identifier_folderPath = "FolderPath";
        const string identifier_filename = "Filename";
        const string identifier_saveAnnotationsEnable = "SaveAnnotationsEnable";
        const string identifier_quickSaveEnable = "QuickSaveEnable";
        const string identifier_disableLiveViewEnable = "DisableLiveViewEnable";

        /// <summary>
        /// The fields are public and unchecked, so any code can set them, including to null
        /// strings.
        /// </summary>
        public string ImageSaveType;
        public string TimedSeriesAndRecordType;
        public string FolderPath;
        public string Filename;
        public bool SaveAnnotationsEnable;
        public bool QuickSaveEnable;
        public bool DisableLiveViewEnable;

        public SaveConfigurationSettingsParameters()
        {
            // Empty strings, "image" and false are the values that FromSettingsDictionary passes
            // to each getter as its second argument.
            ImageSaveType = "";
            TimedSeriesAndRecordType = "";
            FolderPath = "";
            Filename = "image";
            SaveAnnotationsEnable = false;
            QuickSaveEnable = false;
            DisableLiveViewEnable = false;
        }

        /// <summary>
        /// Copies the seven arguments exactly as given, with no null, empty or path checks.
        /// </summary>
        public SaveConfigurationSettingsParameters(
            string imageSaveType,
            string timedSeriesAndRecordType,
            string folderPath,
            string filename,
            bool saveAnnotationsEnable,
            bool quickSaveEnable,
            bool disableLiveViewEnable)
        {
            ImageSaveType = imageSaveType;
            TimedSeriesAndRecordType = timedSeriesAndRecordType;
            FolderPath = folderPath;
            Filename = filename;
            SaveAnnotationsEnable = saveAnnotationsEnable;
            QuickSaveEnable = quickSaveEnable;
            DisableLiveViewEnable = disableLiveViewEnable;

        }
        /// <summary>
        /// Set SaveConfigurationSettingsParameters in settingDictionary.
        /// </summary>
        public void SetInSettingDictionary(ISettingDictionary settingDictionary)
        {
            // Strings go through SetAsString and flags through SetAsBool. FromSettingsDictionary
            // reads each key back with the matching GetAsString or GetAsBool.
            settingDictionary.SetAsString(identifier_imageSaveType, ImageSaveType);
            settingDictionary.SetAsString(identifier_timedSeriesAndRecordType, TimedSeriesAndRecordType);
            settingDictionary.SetAsString(identifier_folderPath, FolderPath);
            settingDictionary.SetAsString(identifier_filename, Filename);
            settingDictionary.SetAsBool(identifier_saveAnnotationsEnable, SaveAnnotationsEnable);
            settingDictionary.SetAsBool(identifier_quickSaveEnable, QuickSaveEnable);
            settingDictionary.SetAsBool(identifier_disableLiveViewEnable, DisableLiveViewEnable);
        }

        /// <summary>
        /// convert from setting dictionary to SaveConfigurationSettingsParameters.
        /// </summary>
        public static SaveConfigurationSettingsParameters FromSettingsDictionary(ISettingDictionary  saveConfigurationSettingsDictionary)
        {
            // A fresh default instance supplies the second argument for each getter below. For
            // example, Filename is read with "image" and each flag with false.
            SaveConfigurationSettingsParameters parameters = new SaveConfigurationSettingsParameters();

            parameters.ImageSaveType = saveConfigurationSettingsDictionary.GetAsString(identifier_imageSaveType, parameters.ImageSaveType);
            parameters.TimedSeriesAndRecordType = saveConfigurationSettingsDictionary.GetAsString(identifier_timedSeriesAndRecordType, parameters.TimedSeriesAndRecordType);
            parameters.FolderPath = saveConfigurationSettingsDictionary.GetAsString(identifier_folderPath, parameters.FolderPath);
            parameters.Filename = saveConfigurationSettingsDictionary.GetAsString(identifier_filename, parameters.Filename);
            parameters.SaveAnnotationsEnable = saveConfigurationSettingsDictionary.GetAsBool(identifier_saveAnnotationsEnable, parameters.SaveAnnotationsEnable);
            parameters.QuickSaveEnable = saveConfigurationSettingsDictionary.GetAsBool(identifier_quickSaveEnable, parameters.QuickSaveEnable);
            parameters.DisableLiveViewEnable = saveConfigurationSettingsDictionary.GetAsBool(identifier_disableLiveViewEnable, parameters.DisableLiveViewEnable);

            return parameters;
        }
  };
}
