/*
 * Round-trips the save settings through the string-backed dictionary. Values written by
 * SetInSettingDictionary read back unchanged, and keys missing from the dictionary read back as
 * defaults.
 */
using Thorlabs.TELDEVIA.ZalsaTia.Example;
using Xunit;

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    public class SaveConfigurationSettingsParametersTests
    {
        [Fact]
        public void StoredValuesComeBackUnchanged()
        {
            var dictionary = new DictionarySettingDictionary();
            // The argument order matches the property order checked below.
            new SaveConfigurationSettingsParameters("tiff", "record", "/data", "shot", true, true, true).SetInSettingDictionary(dictionary);

            var read = SaveConfigurationSettingsParameters.FromSettingsDictionary(dictionary);

            Assert.Equal(new object[] { "tiff", "record", "/data", "shot", true, true, true },
                new object[] { read.ImageSaveType, read.TimedSeriesAndRecordType, read.FolderPath, read.Filename, read.SaveAnnotationsEnable, read.QuickSaveEnable, read.DisableLiveViewEnable });
        }

        [Fact]
        public void MissingKeysGiveDefaults()
        {
            var dictionary = new DictionarySettingDictionary();
            // Only two keys are set; the rest must come back as defaults: empty strings, "image"
            // for Filename and false for the other flags.
            dictionary.SetAsString("FolderPath", "/data");
            dictionary.SetAsBool("QuickSaveEnable", true);

            var read = SaveConfigurationSettingsParameters.FromSettingsDictionary(dictionary);

            Assert.Equal(new object[] { "", "", "/data", "image", false, true, false },
                new object[] { read.ImageSaveType, read.TimedSeriesAndRecordType, read.FolderPath, read.Filename, read.SaveAnnotationsEnable, read.QuickSaveEnable, read.DisableLiveViewEnable });
        }
    }
}
