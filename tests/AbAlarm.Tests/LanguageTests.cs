/*
 * Checks how the language manager picks its language. A language saved under the "Language" key
 * wins over the thread's UI culture and also sets that culture. Without one, the language is
 * guessed from the culture: a German culture gives "de" and any other gives "en", and the guess is
 * written back to the keeper. Also checks translation lookup with and without a default, and that
 * a message stored through one settings keeper is read back through a second keeper on the same
 * file.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using AbAlarmEnvironment;
using AbSettingsKeeper;
using Xunit;

namespace AbAlarm.Tests
{
    public class LanguageTests : AppTest
    {
        private static SettingsKeeper NewKeeper()
        {
            // Each call gets its own randomly named file under Home, so a language saved by one
            // test never shows up in another.
            return new SettingsKeeper(Path.Combine(Home, Path.GetRandomFileName() + ".xml"));
        }

        [Fact]
        public void SavedLanguageIsUsedWhateverTheCulture()
        {
            SettingsKeeper keeper = NewKeeper();
            keeper.SetEntry("Language", "de");
            // The culture is set to one that differs from the saved language, so the assertions
            // show that the saved value decided.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            LanguageManager.InitializeLanguageManager(keeper);

            Assert.Equal("de", LanguageManager.Instance.Language.LanguageCultureName);
            Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("Abbrechen", LanguageManager.Instance.GetTranslation("AbAlarm.ButtonAbort"));
        }

        [Theory]
        [InlineData("de-DE", "de")]
        [InlineData("en-GB", "en")]
        [InlineData("fr-FR", "en")]
        public void GuessedLanguageIsSaved(string culture, string expected)
        {
            SettingsKeeper keeper = NewKeeper();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);

            LanguageManager.InitializeLanguageManager(keeper);

            Assert.Equal(expected, LanguageManager.Instance.Language.LanguageCultureName);
            Assert.Equal(expected, keeper.GetEntry("Language"));
        }

        [Fact]
        public void MissingKeyFallsBackToTheDefault()
        {
            // When the key exists the default is ignored. A missing key gives the default, or an
            // empty string when no default is passed.
            Assert.Equal("Abort", LanguageManager.Instance.GetTranslation("AbAlarm.ButtonAbort", "default"));
            Assert.Equal("default", LanguageManager.Instance.GetTranslation("AbAlarm.NoSuchKey", "default"));
            Assert.Equal("", LanguageManager.Instance.GetTranslation("AbAlarm.NoSuchKey"));
        }

        [Fact]
        public void StoredMessageIsReadBackThroughANewKeeper()
        {
            string file = Path.Combine(Home, "message.xml");
            new ApplicationSettings(new SettingsKeeper(file)).ScheduledTextMessage = "Wake up, it's 7";

            Assert.Equal("Wake up, it's 7", new ApplicationSettings(new SettingsKeeper(file)).ScheduledTextMessage);
        }
    }
}
