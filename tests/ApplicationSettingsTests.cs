/*
 * Exercises ApplicationSettings in three ways: loading with no settings file, a save and load
 * round trip through an explicit file, and the input-extension and registration checks. The two
 * tests that touch files run inside WithTempConfigHome, which redirects the settings folder before
 * ApplicationSettings is used and puts everything back afterwards, so the user's own settings file
 * is neither read nor overwritten. Both also depend on ProfilesFolder holding the .pf profiles
 * that the settings list in OutputFormats.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using elteNo;
using evteTec;
using Xunit;

namespace elteNo.Tests
{
    /// <summary>
    /// ApplicationSettings with the profiles in References.Profiles beside the runner. Mono reads XDG_CONFIG_HOME for
    /// the application-data folder on every call, so it points at a temporary folder here; Documents is $HOME, read
    /// once at start, so a folder Load makes there is removed again.
    /// </summary>
    public class ApplicationSettingsTests
    {
        /// <summary>
        /// Profiles are looked up in References.Profiles next to the running executable. The
        /// expected format count and the extra profile written by the round-trip test both go
        /// through this path.
        /// </summary>
        private static string ProfilesFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Application.ExecutablePath)), "References.Profiles"); }
        }

        /// <summary>
        /// Runs test with XDG_CONFIG_HOME pointing at a fresh folder, whose GUID suffix keeps runs
        /// apart, and passes that folder in. The finally block restores the old value, which clears
        /// the variable again if it was null, and deletes the folder even when an assertion throws.
        /// </summary>
        private static void WithTempConfigHome(Action<string> test)
        {
            string configHome = Path.Combine(Path.GetTempPath(), "elteNo-settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(configHome);
            string outputDefault = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dorveRa Video Converter");
            // Recorded before the test runs, so cleanup removes the Documents output folder only
            // if Load created it and nothing was put in it. A folder that existed before, or one
            // that holds anything, is left alone.
            bool outputDefaultExisted = Directory.Exists(outputDefault);
            string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            try
            {
                test(configHome);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
                Directory.Delete(configHome, true);
                if (!outputDefaultExisted && Directory.Exists(outputDefault) && !Directory.EnumerateFileSystemEntries(outputDefault).Any())
                {
                    Directory.Delete(outputDefault);
                }
            }
        }

        [Fact]
        public void LoadWithoutSettingsFileGivesDefaultsAndTheProfiles()
        {
            WithTempConfigHome(configHome =>
            {
                ApplicationSettings settings = ApplicationSettings.Load();

                // Every .pf file becomes one output format, so the two counts must match exactly.
                Assert.Equal(Directory.GetFiles(ProfilesFolder, "*.pf").Length, settings.OutputFormats.Count);
                // With no saved default, the default is the very instance named "XviD Movie" from
                // the list, not an equal copy.
                Assert.Same(settings.OutputFormats.Single(f => f.Name == "XviD Movie"), settings.OutputFormatDefault);
                Assert.True(Directory.Exists(settings.OutputDirectory));
                Assert.True(Directory.Exists(settings.InputDirectory));
                string name = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                // The settings file is named after the executable and lives in a folder of the
                // same name under the redirected config home, and Load creates that folder.
                Assert.Equal(Path.Combine(configHome, name, name + ".xml"), settings.FileName);
                Assert.True(Directory.Exists(Path.GetDirectoryName(settings.FileName)));
            });
        }

        [Fact]
        public void SaveToFileThenLoadFromFileGivesTheValuesBack()
        {
            // A second profile, so the default comes back by its saved name and not by the "XviD Movie" fallback.
            string profile = Path.Combine(ProfilesFolder, "elteNo Test Profile.pf");
            // A minimal profile with only a Name element, which is enough for it to be listed and
            // picked by name.
            File.WriteAllText(profile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<OutputFormat>\n  <Name>elteNo Test Profile</Name>\n</OutputFormat>\n");
            try
            {
                WithTempConfigHome(configHome =>
                {
                    string output = Directory.CreateDirectory(Path.Combine(configHome, "out")).FullName;
                    string input = Directory.CreateDirectory(Path.Combine(configHome, "in")).FullName;
                    string file = Path.Combine(configHome, "settings.xml");
                    ApplicationSettings settings = new ApplicationSettings();
                    settings.OutputDirectory = output;
                    settings.InputDirectory = input;
                    settings.SameQuality = false;
                    settings.RegisterUser = "Tester";
                    // Padded on purpose: the key is expected back trimmed after the round trip.
                    settings.RegisterKey = "  KEY-123  ";
                    settings.OutputFormatDefault = settings.OutputFormats.Single(f => f.Name == "elteNo Test Profile");
                    Assert.True(settings.SaveToFile(file));

                    ApplicationSettings loaded = ApplicationSettings.LoadFromFile(file);

                    Assert.Equal(output, loaded.OutputDirectory);
                    Assert.Equal(input, loaded.InputDirectory);
                    Assert.False(loaded.SameQuality);
                    Assert.Equal("Tester", loaded.RegisterUser);
                    Assert.Equal("KEY-123", loaded.RegisterKey);
                    // The palette mode is never set here, so this checks that its default value is
                    // written to the file and read back.
                    Assert.Contains("<GlobalPaletteMode>Office2007Black</GlobalPaletteMode>", File.ReadAllText(file));
                    Assert.Equal(ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black, loaded.GlobalPaletteMode);
                    Assert.Same(loaded.OutputFormats.Single(f => f.Name == "elteNo Test Profile"), loaded.OutputFormatDefault);
                });
            }
            finally
            {
                // Removed even when the assertions fail, so later runs see the original profile
                // count.
                File.Delete(profile);
            }
        }

        [Fact]
        public void InputExtensionRulesAndRegisteredRefusingEveryKey()
        {
            ApplicationSettings settings = new ApplicationSettings();

            // Extension matching ignores case, and a file name with no extension is refused.
            Assert.True(settings.InputExtentionsIsOK("Clip.MP4"));
            Assert.False(settings.InputExtentionsIsOK("notes.txt"));
            Assert.False(settings.InputExtentionsIsOK("noext"));
            Assert.StartsWith("*.avi;*.au;", settings.InputExtentionsForFileDialog);
            // Registered stays false both with no key and with this key set.
            Assert.False(settings.Registered);
            settings.RegisterKey = "ABCD-EFGH-1234-5678";
            Assert.False(settings.Registered);
        }
    }
}
