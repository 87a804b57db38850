/*
 * Checks Profile persistence through FileProcessor, the reset of statistics that fail their check
 * value on load, the grading of scores into bands, and the number of tries per round for each
 * mode. SavedProfile builds a profile on a new phone and writes it to disk. Load reads that file
 * back into a fresh Profile, which becomes App.AppProfile. Tests edit the saved file between the
 * two calls.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class ProfileTests
    {
        static Profile SavedProfile()
        {
            NewPhone();
            // Every flag and field is set away from its default, so a field that fails to load
            // shows up as a mismatch.
            App.AppProfile = new Profile { CurName = "Anna", CurLang = "ru", AltView = true, DisableGoogleGameService = true, CurStats = 2 };
            App.AppProfile.listsUser.Add(new UserSt { NameUser = "Anna", AvarageRes = 0.2345, BestResul = 0.21, BestTry = 0.18, Count = 3 });
            App.AppProfile.listBests.Add(new BestSt { NameUser = "Anna", BestResult = 0.21 });
            App.AppProfile.listBestsTry.Add(new BestSt { NameUser = "Anna", BestResult = 0.18 });
            // Waiting here makes sure the file is fully written before any test reads or edits it.
            new FileProcessor().SaveAppProfile(App.AppProfile).Wait();
            return App.AppProfile;
        }

        static Profile Load()
        {
            App.AppProfile = new Profile();
            // LoadAppProfile must report success; the test fails here otherwise.
            Assert.True(new FileProcessor().LoadAppProfile(App.AppProfile).Result);
            return App.AppProfile;
        }

        [Fact]
        public void TheProfileIsSavedAndLoadedBack()
        {
            var culture = CultureInfo.CurrentCulture;
            // Saving under ru-RU and loading under en-US makes a culture-dependent number format
            // fail the list comparisons. The culture is restored at 301.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            var saved = SavedProfile();
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            var loaded = Load();
            CultureInfo.CurrentCulture = culture;
            // CurStats is compared as 2L, because a tuple with an int there would not equal the
            // loaded tuple.
            Assert.Equal(("Anna", "ru", true, true, 2L), (loaded.CurName, loaded.CurLang, loaded.AltView, loaded.DisableGoogleGameService, loaded.CurStats));
            Assert.Equal(saved.listsUser, loaded.listsUser);
            Assert.Equal(saved.listBests, loaded.listBests);
            Assert.Equal(saved.listBestsTry, loaded.listBestsTry);

            // A profile written with decimal commas, as a comma culture wrote it, loads the same.
            string file = Path.Combine(FileProcessor.GetAppFolderString(), App.FileNameOfAppConfig);
            // Every '.' in the file becomes ',', yet the user and try lists must still load equal
            // to the saved ones.
            File.WriteAllText(file, File.ReadAllText(file).Replace('.', ','));
            Assert.Equal(saved.listsUser, Load().listsUser);
            Assert.Equal(saved.listBestsTry, App.AppProfile.listBestsTry);

            // Fewer bytes written over a file leave none of the old ones behind.
            var bytes = FileProcessor.FileFromPath(file).Result;
            // Writing three bytes and then one byte over the same file must leave exactly the one
            // byte, so the file is truncated to the new length.
            Assert.True(FileProcessor.WriteBytesToFile(bytes, new byte[] { 1, 2, 3 }).Result && FileProcessor.WriteBytesToFile(bytes, new byte[] { 4 }).Result);
            Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(file));
        }

        [Fact]
        public void StatisticsThatDoNotMatchTheirCheckValueAreReset()
        {
            SavedProfile();
            string file = Path.Combine(FileProcessor.GetAppFolderString(), App.FileNameOfAppConfig);
            // Only the average is changed. The stored check value no longer matches, so the load
            // resets the user: average 0, both bests 100000, count 0.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<Avarage>0.2345</Avarage>", "<Avarage>0.1</Avarage>"));
            var user = Load().listsUser[0];
            Assert.Equal(("Anna", 0.0, 100000.0, 100000.0, 0L), (user.NameUser, user.AvarageRes, user.BestResul, user.BestTry, user.Count));
        }

        [Fact]
        public void ScoresAreGradedInBandsAndSoundModeShiftsThem()
        {
            Lang.InitLang(App.Lang_Eng);
            App.AppProfile = new Profile();
            // Eleven scores are mapped to bands in descending order. For example 0.6 gives
            // ResVerySlow and 0.3 gives ResNorm, while 0 gives an empty string.
            Assert.Equal(new[] { Lang.ResVerySlow, Lang.ResSlow, Lang.ResNotFast, Lang.ResNorm, Lang.ResNotBad, Lang.ResFast, Lang.ResVeryFast, Lang.ResFulminantly, Lang.ResIdeally, Lang.ResVergeOfPossible, "" },
                new[] { 0.6, 0.45, 0.4, 0.3, 0.24, 0.22, 0.21, 0.19, 0.15, 0.1, 0 }.Select(App.GetResultStringFromScore));
            // Sound mode shifts the bands: 0.3 now grades as ResFast instead of ResNorm, and 0.07
            // still reaches ResVergeOfPossible.
            App.AppProfile.IsSoundMode = true;
            Assert.Equal(Lang.ResFast, App.GetResultStringFromScore(0.3));
            Assert.Equal(Lang.ResVergeOfPossible, App.GetResultStringFromScore(0.07));
        }

        [Fact]
        public void TheModesSetTheTriesInARound()
        {
            // The profile is never assigned to App here, yet App.RoundsInOneTry follows its flags.
            // Standard gives 5 tries, Professional gives 15, and Sound mode gives 10 whether
            // Professional is on or off.
            var profile = new Profile();
            Assert.Equal(5, App.RoundsInOneTry);
            profile.UserModePro = true;
            Assert.Equal(15, App.RoundsInOneTry);
            profile.IsSoundMode = true;
            Assert.Equal(10, App.RoundsInOneTry);
            profile.UserModePro = false;
            Assert.Equal(10, App.RoundsInOneTry);
            profile.IsSoundMode = false;
            Assert.Equal(5, App.RoundsInOneTry);
        }
    }
}
