/*
 * Stores and restores the app's settings, player statistics and best-result lists as an XML
 * document in the app's local storage through PCLStorage, and wraps basic file and folder access.
 * The static helpers catch exceptions and report failure as null, "" or false instead.
 * FileFromPath and PCL_LoadXml retry using the shared LimitTrys and IntervalTry values. SyncData
 * calls LoadAppProfile, which locates the config file, reads it through PCL_LoadXml and copies its
 * elements into the profile; SaveAppProfile goes the other way through CreateXmlFromConf and
 * NewFileInFolder. Each user's statistics carry a CValue string from CalcCValue, which the loader
 * recomputes, resetting the statistics when it no longer matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using PCLStorage;
using System.IO;
using System.Globalization;

namespace Reaction {
    public class FileProcessor {
        /// <summary>
        /// Number of attempts, and the delay in milliseconds between them, used by FileFromPath and
        /// PCL_LoadXml; both are static, so every caller shares them.
        /// </summary>
        static public int LimitTrys = 3;
        static public int IntervalTry = 150;
        static public bool RecordErrors = false;

        static public bool WriteErrosToFile = false;
        public String ErrorsFilesSystem = "";
        /// <summary>
        /// Constructing any instance resets these static settings for all code: IntervalTry becomes
        /// 100 instead of its initial 150, and RecordErrors becomes true.
        /// </summary>
        public FileProcessor() {
            LimitTrys = 3;
            IntervalTry = 100;
            ErrorsFilesSystem = "";
            RecordErrors = true;
            WriteErrosToFile = false;
        }

        void FixError(String Name)
        {
            
        }
        /// <summary>
        /// The trailing slash lets a file name be appended directly, as LoadAppProfile does; if
        /// storage cannot be reached the result is "", which leaves a bare file name.
        /// </summary>
        static public String GetAppFolderString() {
            try {
                return FileSystem.Current.LocalStorage.Path + "/";
            } catch {

                return "";
            }
        }
        /// <summary>
        /// Returns null on failure; NewFileInFolder then returns null for that folder.
        /// </summary>
        static public PCLStorage.IFolder GetAppFolderIFolder() {
            try {
                return FileSystem.Current.LocalStorage;
            } catch {

                return null;
            }
        }
        /// <summary>
        /// Returns "" both for a null file and for a read failure, so an empty file looks the same
        /// as an error; PCL_LoadXml treats "" as a failed read and retries.
        /// </summary>
        static public async Task<String> StringFromFile(IFile file) {
            try {
                if (file == null) {
                    return "";
                }

                return await file.ReadAllTextAsync().ConfigureAwait(false);
            } catch {

            }
            return "";
        }
        /// <summary>
        /// Empty text is refused with false and the file is not touched.
        /// </summary>
        static public async Task<bool> StringToFile(IFile file, String text) {
            try {
                if ((file == null) || (String.IsNullOrEmpty(text))) {
                    return false;
                }

                await file.WriteAllTextAsync(text).ConfigureAwait(false);
                return true;
            } catch {

            }
            return false;
        }
        static public async Task<IFile> FileFromPath(String file_path) {
            try {
                if (String.IsNullOrEmpty(file_path)) {
                    return null;
                }

                IFile file = null;
                // Makes up to LimitTrys attempts and waits IntervalTry ms after each attempt that
                // finds no file, the last one included; with the constructor's values a missing
                // file costs 3 attempts and about 300 ms before null is returned.
                for (int CountTry = 0; (file == null) && (CountTry < LimitTrys); CountTry++) {
                    try {
                       
                        file = await FileSystem.Current.GetFileFromPathAsync(file_path).ConfigureAwait(false);
                    } catch {

                    }
                        if (file == null) {
                            await Task.Delay(IntervalTry).ConfigureAwait(false);
                        }
                }

                    return file;
            } catch {

            }
            return null;
        }



        /// <summary>
        /// Unlike FileFromPath, this makes a single attempt with no retry.
        /// </summary>
        static public async Task<PCLStorage.IFolder> FolderFromPath(String folder_path)
        {
            try
            {
                if (String.IsNullOrEmpty(folder_path))
                {
                    return null;
                }

                return await FileSystem.Current.GetFolderFromPathAsync(folder_path).ConfigureAwait(false);
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// The collision option decides what happens when the name already exists; SaveAppProfile
        /// passes ReplaceExisting.
        /// </summary>
        static public async Task<IFile> NewFileInFolder(String file_name, IFolder dir, CreationCollisionOption options) {
            try {
                if ((dir == null) || (String.IsNullOrEmpty(file_name))) {
                    return null;
                }
                return await dir.CreateFileAsync(file_name, options).ConfigureAwait(false);
            } catch {

            }
            return null;
        }

        static public async Task<IFile> NewFileFromPath(String file_path) {
            try {
                if (String.IsNullOrEmpty(file_path)) {
                    return null;
                }
                // A bare name such as "data.xml" has an empty directory part and returns null, so
                // the path must include a folder; that folder must already exist, and any file
                // with the same name is replaced.
                String path = Path.GetDirectoryName(file_path);
                if (String.IsNullOrEmpty(path)) {
                    return null;
                }
                String nameFile = Path.GetFileName(file_path);
                if (String.IsNullOrEmpty(nameFile)) {
                    return null;
                }
                IFolder folder = await FileSystem.Current.GetFolderFromPathAsync(path).ConfigureAwait(false);
                if (folder == null) {
                    return null;
                }
                return await folder.CreateFileAsync(nameFile, PCLStorage.CreationCollisionOption.ReplaceExisting).ConfigureAwait(false);
            } catch {

            }
            return null;
        }


        static public async Task<bool> DeleteFile(IFile file) {
            try {
                if (file == null) {
                    return false;
                }
                await file.DeleteAsync().ConfigureAwait(false);
                return true;
            } catch {

            }
            return false;
        }

        static public async Task<bool> RenameFile(IFile file, String pathToMove) {
            try {
                if ((file == null) || (String.IsNullOrEmpty(pathToMove))) {
                    return false;
                }

                // MoveAsync takes a full target path, so a different folder in pathToMove
                // relocates the file as well as renaming it.
                await file.MoveAsync(pathToMove).ConfigureAwait(false);
                return true;
            } catch {

            }
            return false;
        }
        static public async Task<byte[]> BytesFromFile(IFile file) {
            try {
                if (file == null) {
                    return null;
                }

                Stream str = await file.OpenAsync(PCLStorage.FileAccess.Read).ConfigureAwait(false);
                using (str) {
                    byte[] Res = new byte[str.Length];


                    // Reads 25-byte chunks over the part of the length that is a multiple of 25,
                    // then the remainder in one read. For a 60-byte file FixHeigh is 10 and
                    // FullHeight 50, giving two 25-byte reads followed by one of 10.
                    int BuffLenth = 25;
                    int FixHeigh = (int)(str.Length % BuffLenth);
                    int FullHeight = (int)str.Length - FixHeigh;

                    int NowData = 0;

                    while (FullHeight > 0) {
                        int HereData = str.Read(Res, NowData, BuffLenth);
                        // A read that returns 0 ends the loop early; the length check below then
                        // turns the short result into null.
                        if (HereData == 0) {
                            break;
                        }
                        NowData += HereData;
                        FullHeight -= HereData;
                    }
                    if (FixHeigh > 0) {
                        int HereData = str.Read(Res, NowData, FixHeigh);
                        NowData += HereData;
                    }
                    // Any shortfall against the stream length returns null rather than a partly
                    // filled array.
                    if (NowData != str.Length) {
                        return null;
                    }
                    return Res;
                }
            } catch {

            }
            return null;
        }
        static public async Task<bool> WriteBytesToFile(IFile file, byte[] DataToWrite) {
            try {
                // A null or empty array returns false, so this method cannot be used to empty a
                // file.
                if ((file == null) || (DataToWrite == null) || (DataToWrite.Length == 0)) {
                    return false;
                }
                // ReadAndWrite overwrites from the start without truncating, so the file is cut
                // to the new length: no old bytes stay after a shorter array.
                using (Stream str = await file.OpenAsync(PCLStorage.FileAccess.ReadAndWrite).ConfigureAwait(false)) {
                    await str.WriteAsync(DataToWrite, 0, DataToWrite.Length).ConfigureAwait(false);
                    str.SetLength(DataToWrite.Length);
                }
                return true;

            } catch {

            }
            return false;
        }


        public async Task<XDocument> PCL_LoadXml(IFile file_name) { // загрузить определения из XML файла
            try {

                String Res = "";
                // Uses the same retry rule as FileFromPath, treating "" as a failed read. An empty
                // file or a null file therefore also costs LimitTrys attempts and delays before
                // null is returned.
                for (int CountTry = 0; (Res == "") && (CountTry < FileProcessor.LimitTrys); CountTry++) {
                    try {
                        Res = await StringFromFile(file_name).ConfigureAwait(false);
                    } catch {

                    }
                    if (string.IsNullOrEmpty(Res)) {
                        await Task.Delay(FileProcessor.IntervalTry).ConfigureAwait(false);
                    }
                }
                if (string.IsNullOrEmpty(Res)) {
                    return null;
                }
                // XElement.Parse throws on malformed text, and the outer catch turns that into
                // null.
                XElement root = XElement.Parse(Res);
                if (root == null) {
                    FixError("CATCH--loadXML(" + file_name + ") : Parse XML is false");
                    return null;
                }

                XDocument doc = new XDocument();
                doc.Add(root);
                return doc;
            } catch {
            }



            return null;
        }



        /// <summary>
        /// Derives a check string from a user's average, best result and count; it is stored beside
        /// them in the XML so ValideCValue can detect values that no longer match. Res4 is Count /
        /// 2.5, so a count of 10 gives 4, and the % 3 step keeps only the remainder of 471.225 +
        /// Avarage.
        /// </summary>
        public String CalcCValue(Double Avarage, Double BestRes, Int64 Count) {
            try {
                Double Res_1 = 471.225 + Avarage;
                Double Res2 = Res_1 % 3;
                Double Res3 = Res2 + Avarage;
                Double Res4 = Count / 2.5;
                Double Res5 = Res3 + Res4 + (BestRes - Count);
                Double Res6 = Res5 + 1;
                // The invariant culture gives the same string under any device culture; a comma
                // in a value saved before is read as the decimal point by ValideCValue.
                String Res = Res6.ToString(CultureInfo.InvariantCulture);
                // Drops the first character of the number. If Res6 prints as "12.5" it becomes
                // "2.5", and with BestRes 0.3 the method returns "2.570.3".
                if (Res.Length > 1) {
                    Res = Res.Substring(1);
                }
                return Res + "7" + BestRes.ToString(CultureInfo.InvariantCulture);
            } catch {

            }
            // Reached only if something above throws.
            return "0";
        }
        public Boolean ValideCValue(String FixCValue, Double Avarage, Double BestRes, Int64 Count) {
            try {
                String NewCValue = CalcCValue(Avarage, BestRes, Count);
                // Commas in the stored string become points before the comparison, which ignores
                // case; a null FixCValue throws on Replace and ends as false.
                if (String.Compare(FixCValue.Replace(',', '.'), NewCValue, StringComparison.CurrentCultureIgnoreCase) == 0) {
                    return true;
                }
            } catch {

            }
            return false;
        }
        /// <summary>
        /// Builds the XML text that LoadAppProfile reads back. The General values come partly from
        /// the profile argument and partly from App.AppProfile, and the user and best lists are
        /// taken from App.AppProfile.
        /// </summary>
        public String CreateXmlFromConf(Profile profile) {
            try {

                XDocument doc = new XDocument();


                XElement RootConf_CurName = new XElement("CurName", (profile.CurName).ToString());
                // Booleans are written as "True" or "False", which bool.TryParse in the loader
                // accepts.
                XElement RootConf_GSGDisable = new XElement("GSGDisable", (profile.DisableGoogleGameService).ToString());
                XElement RootConf_AltView = new XElement("AltView", (profile.AltView).ToString());

                // Written under the element name UnsageFunc, the name LoadAppProfile reads for
                // UserModePro; the two names must stay in step.
                XElement UserModePro = new XElement("UnsageFunc", (profile.UserModePro).ToString());


                XElement RootConf_CurLang = new XElement("CurLang", (profile.CurLang).ToString());
                XElement RootConf_CurStats = new XElement("CurStats", (profile.CurStats).ToString());

                XElement RootConf_GoogleLogIn = new XElement("GoogleLogIn", App.AppProfile.GoogleSrvIsLogin.ToString());
                XElement RootConf_InfoI = new XElement("InfoI", App.AppProfile.SomeInfo.ToString());

                XElement RootConf_IsSoundMode = new XElement("IsSoundMode", App.AppProfile.IsSoundMode.ToString());

                XElement general = new XElement("General", RootConf_CurName, RootConf_GSGDisable, RootConf_AltView, UserModePro, RootConf_CurLang, RootConf_CurStats, RootConf_GoogleLogIn, RootConf_InfoI, RootConf_IsSoundMode);

                XElement RootConf = new XElement("Profile");
                RootConf.Add(general);

                if (App.AppProfile.listsUser.Count() > 0) {
                    try {
                        Int32 CountUser = App.AppProfile.listsUser.Count();
                        for (int i = 0; i < CountUser; i++) {
                            // A failure while building one user skips only that user.
                            try {
                                XElement UserRoot = new XElement("UserInfo");

                                // Doubles use the invariant culture so a point is always written,
                                // which matches the invariant parse in LoadAppProfile.
                                XElement r0 = new XElement("Avarage", App.AppProfile.listsUser[i].AvarageRes.ToString(CultureInfo.InvariantCulture));
                                XElement r1 = new XElement("Best", App.AppProfile.listsUser[i].BestResul.ToString(CultureInfo.InvariantCulture));
                                XElement r2 = new XElement("Count", App.AppProfile.listsUser[i].Count.ToString());
                                XElement r4 = new XElement("BestTry", App.AppProfile.listsUser[i].BestTry.ToString(CultureInfo.InvariantCulture));
                                // The CValue is computed from the same average, best and count
                                // written here, so the loader can recompute it and compare.
                                XElement r5 = new XElement("CValue", CalcCValue(App.AppProfile.listsUser[i].AvarageRes, App.AppProfile.listsUser[i].BestResul, App.AppProfile.listsUser[i].Count));
                                XElement r3 = new XElement("nameuser", App.AppProfile.listsUser[i].NameUser);
                                UserRoot.Add(r0);
                                UserRoot.Add(r1);
                                UserRoot.Add(r2);
                                UserRoot.Add(r5);
                                UserRoot.Add(r4);
                                UserRoot.Add(r3);

                                // UserInfo elements are placed inside General rather than directly
                                // under Profile; the loader finds them with Descendants on
                                // General, so moving them elsewhere would stop them loading.
                                general.Add(UserRoot);
                            } catch {

                            }
                        }
                    } catch {

                    }
                }


                // An empty list writes no BestList element, which the loader reads as no entries.
                if (App.AppProfile.listBests.Count() > 0) {
                    try {
                        XElement RootBestList;
                        RootBestList = new XElement("BestList");
                        for (int i = 0; i < App.AppProfile.listBests.Count(); i++) {
                            // At most App.MaxLimitBests entries are written; the rest of the list
                            // is left out of the file.
                            if (i >= App.MaxLimitBests) {
                                break;
                            }
                            XElement r0 = new XElement("Name", App.AppProfile.listBests[i].NameUser);
                            XElement r1 = new XElement("Best", App.AppProfile.listBests[i].BestResult.ToString(CultureInfo.InvariantCulture));
                            XElement r2 = new XElement("iteminfo", r0, r1);
                            RootBestList.Add(r2);

                        }
                        RootConf.Add(RootBestList);
                    } catch {

                    }
                }
                if (App.AppProfile.listBestsTry.Count() > 0) {
                    try {
                        XElement RootBestListTry;
                        RootBestListTry = new XElement("BestListTry");
                        for (int i = 0; i < App.AppProfile.listBestsTry.Count(); i++) {
                            // Capped at App.MaxLimitBestsTry in the same way as BestList.
                            if (i >= App.MaxLimitBestsTry) {
                                break;
                            }
                            XElement r0 = new XElement("Name", App.AppProfile.listBestsTry[i].NameUser);
                            XElement r1 = new XElement("Best", App.AppProfile.listBestsTry[i].BestResult.ToString(CultureInfo.InvariantCulture));
                            XElement r2 = new XElement("iteminfo", r0, r1);
                            RootBestListTry.Add(r2);

                        }
                        RootConf.Add(RootBestListTry);
                    } catch {

                    }
                }
                doc.Add(RootConf);
                // Returns "" if building fails; SaveAppProfile passes that to StringToFile, which
                // refuses empty text.
                return doc.ToString();
            } catch {

            }
            return "";
        }
        /// <summary>
        /// Returns true only when the file parses and has a Profile/General element. Each setting
        /// is read in its own try, so a missing or bad element leaves that value unchanged while
        /// the rest still load. Scalar settings are written to App.AppProfile, while users and best
        /// lists go to the profile argument; the two meet only when the argument is App.AppProfile,
        /// as in SyncData.
        /// </summary>
        public async Task<bool> LoadAppProfile(Profile profile) {
            try {

                if (profile == null) {
                    return false;
                }
                IFile file = await FileFromPath(GetAppFolderString() + App.FileNameOfAppConfig).ConfigureAwait(false);
                XDocument doc = await PCL_LoadXml(file).ConfigureAwait(false);
                if (doc != null) {
                    // A missing Profile root throws here, and the outer catch returns false.
                    XElement rootconf = doc.Element("Profile").Element("General");
                    if ((rootconf != null)) {
                        try {
                            String Val = rootconf.Element("CurName").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                App.AppProfile.CurName = Val;
                            }
                        } catch {

                        }
                        try {
                            String Val = rootconf.Element("GoogleLogIn").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                // TryParse writes false into the field when parsing fails, so an
                                // unreadable value resets it; the same holds below for CurStats,
                                // GSGDisable, AltView and InfoI, which become 0 or false.
                                bool.TryParse(Val, out App.AppProfile.GoogleSrvIsLogin);
                            } else {
                                // Only this setting is reset when its element is empty; the others
                                // keep their current value.
                                App.AppProfile.GoogleSrvIsLogin = false;
                            }
                        } catch {

                        }

                        try {
                            String Val = rootconf.Element("CurStats").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                Int64.TryParse(Val, out App.AppProfile.CurStats);
                            }
                        } catch {

                        }
                        try {
                            String Val = rootconf.Element("GSGDisable").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                bool.TryParse(Val, out App.AppProfile.DisableGoogleGameService);
                            }
                        } catch {

                        }
                        try {
                            String Val = rootconf.Element("AltView").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                bool.TryParse(Val, out App.AppProfile.AltView);
                            }
                        } catch {

                        }

                        try {
                            String Val = rootconf.Element("IsSoundMode").Value;
                            Boolean FixBool;
                            if (!string.IsNullOrEmpty(Val)) {
                                // Assigned only on a successful parse. The setter also updates
                                // App.RoundsInOneTry, and IsSoundMode is set before UserModePro,
                                // so when both are true the professional round count wins.
                                if (bool.TryParse(Val, out FixBool)) {
                                    App.AppProfile.IsSoundMode = FixBool;
                                }
                            }
                        } catch {

                        }

                        try {
                            String Val = rootconf.Element("UnsageFunc").Value;
                            Boolean FixBool;
                            if (!string.IsNullOrEmpty(Val)) {
                                if (bool.TryParse(Val, out FixBool)) {
                                    App.AppProfile.UserModePro = FixBool;
                                }
                            }
                        } catch {

                        }




                        try {
                            String Val = rootconf.Element("CurLang").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                App.AppProfile.CurLang = Val;
                            }
                        } catch {

                        }
                        try {
                            String Val = rootconf.Element("InfoI").Value;
                            if (!string.IsNullOrEmpty(Val)) {
                                int.TryParse(Val, out App.AppProfile.SomeInfo);
                            }
                        } catch {

                        }
                        try {
                            IEnumerable<XElement> query = rootconf.Descendants("UserInfo");
                            foreach (XElement item in query) {
                                UserSt fix = new UserSt();
                                try {
                                    String Val = item.Element("nameuser").Value;
                                    if (!string.IsNullOrEmpty(Val)) {
                                        fix.NameUser = Val;
                                    }
                                } catch {

                                }
                                try {
                                    String Val = item.Element("Avarage").Value;
                                    if (!string.IsNullOrEmpty(Val)) {
                                        // A comma becomes a point before the invariant parse, so
                                        // values written with either separator load; a failed
                                        // parse leaves 0.
                                        double.TryParse(Val.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out fix.AvarageRes);
                                    }
                                } catch {

                                }
                                try {
                                    String Val = item.Element("Best").Value;
                                    if (!string.IsNullOrEmpty(Val)) {
                                        double.TryParse(Val.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out fix.BestResul);
                                    }
                                } catch {

                                }
                                try {
                                    String Val = item.Element("Count").Value;
                                    if (!string.IsNullOrEmpty(Val)) {
                                        Int64.TryParse(Val, out fix.Count);
                                    }
                                } catch {

                                }
                                try {
                                    String Val = item.Element("BestTry").Value;
                                    if (!string.IsNullOrEmpty(Val)) {
                                        double.TryParse(Val.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out fix.BestTry);
                                    }
                                } catch {

                                }
                                try {
                                    String Val = item.Element("CValue").Value;
                                    // When the stored CValue no longer matches the values just
                                    // read, the user's statistics reset to the defaults also given
                                    // to a new user (0, 100000, 100000, 0). A missing CValue
                                    // element throws and is caught, so the values stay as read.
                                    if ((!string.IsNullOrEmpty(Val)) && (!ValideCValue(Val, fix.AvarageRes, fix.BestResul, fix.Count))) {
                                        fix.AvarageRes = 0;
                                        fix.BestResul = 100000;
                                        fix.BestTry = 100000;
                                        fix.Count = 0;
                                    }
                                } catch {

                                }
                                // Users with no name or a best result of 0 are skipped. listsUser
                                // is appended to, not cleared, so loading into a profile that
                                // already holds users adds after them.
                                if ((!String.IsNullOrEmpty(fix.NameUser)) && (fix.BestResul != 0)) {
                                    profile.listsUser.Add(fix);
                                }
                            }
                        } catch {

                        }
                        try {
                            XElement FixXE = doc.Element("Profile").Element("BestList");
                            if (FixXE != null) {

                                IEnumerable<XElement> query = FixXE.Descendants("iteminfo");
                                foreach (XElement item in query) {
                                    try {
                                        String ItemVal_1 = item.Element("Name").Value;
                                        // Double.Parse throws on a bad value, which skips only
                                        // this entry.
                                        double ItemVal_2 = Double.Parse(item.Element("Best").Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                                        if ((!String.IsNullOrEmpty(ItemVal_1)) && (ItemVal_2 != 0)) {
                                            // Entries beyond App.MaxLimitBests, counting those
                                            // already in the list, are dropped.
                                            if ((profile.listBests != null) && (profile.listBests.Count() < App.MaxLimitBests)) {
                                                BestSt Res = new BestSt();
                                                Res.BestResult = ItemVal_2;
                                                Res.NameUser = ItemVal_1;
                                                profile.listBests.Add(Res);
                                            }
                                        }
                                    } catch {

                                    }
                                }
                            }
                        } catch {

                        }
                        try {
                            XElement FixXE = doc.Element("Profile").Element("BestListTry");
                            if (FixXE != null) {

                                IEnumerable<XElement> query = FixXE.Descendants("iteminfo");
                                foreach (XElement item in query) {
                                    try {
                                        String ItemVal_1 = item.Element("Name").Value;
                                        double ItemVal_2 = Double.Parse(item.Element("Best").Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                                        if ((!String.IsNullOrEmpty(ItemVal_1)) && (ItemVal_2 != 0)) {
                                            // Entries beyond App.MaxLimitBestsTry, counting those
                                            // already in the list, are dropped.
                                            if ((profile.listBestsTry != null) && (profile.listBestsTry.Count() < App.MaxLimitBestsTry)) {
                                                BestSt Res = new BestSt();
                                                Res.BestResult = ItemVal_2;
                                                Res.NameUser = ItemVal_1;
                                                profile.listBestsTry.Add(Res);
                                            }
                                        }
                                    } catch {

                                    }
                                }
                            }
                        } catch {

                        }
                        return true;
                    }
                    return false;
                }
                return false;
            } catch {

            }
            return false;
        }
        public async Task SaveAppProfile(Profile profile) {
            try {
                if (profile == null) {
                    return;
                }
                String XmlDoc = CreateXmlFromConf(profile);
                // Writes into the local storage folder under App.FileNameOfAppConfig, the same
                // name LoadAppProfile reads; failures are caught and not reported to the caller.
                await FileProcessor.StringToFile(await FileProcessor.NewFileInFolder(App.FileNameOfAppConfig, FileProcessor.GetAppFolderIFolder(), CreationCollisionOption.ReplaceExisting).ConfigureAwait(false), XmlDoc).ConfigureAwait(false);
            } catch {

            }

        }


        public async Task SyncData() {
            try {
                // When nothing could be loaded the first start is marked; otherwise CurStats is
                // incremented once for each call.
                Boolean IsExist = await LoadAppProfile(App.AppProfile).ConfigureAwait(false);
                if (!IsExist) {
                    App.AppProfile.FirstStart = true;
                } else {
                    App.AppProfile.CurStats++;
                }


                // An empty user list gets a default "Unnamed" user with the same values a failed
                // CValue check sets, and CurName is set to that name so CurrentUser finds it.
                if (App.AppProfile.listsUser.Count() == 0) {
                    App.AppProfile.CurName = "Unnamed";
                    App.AppProfile.listsUser.Add(new UserSt() { NameUser = "Unnamed", AvarageRes = 0, BestResul = 100000, BestTry = 100000, Count = 0 });
                }
            } catch {

            }

        }
    }
}
