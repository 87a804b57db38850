/*
 * Holds the app's settings, the list of users with their statistics and two best-result lists;
 * App.AppProfile is the shared instance that FileProcessor loads and saves. The UserModePro and
 * IsSoundMode setters also set App.RoundsInOneTry, and CurrentUser returns the index of the user
 * matching the current name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Reaction {
    public class Profile {
        public Boolean GoogleSrvIsLogin;
        public Int32 SomeInfo;
        public Boolean FirstStart;
        public Boolean DisableGoogleGameService;
        public Boolean AltView;
        public Int64 CurStats;
        public Boolean userModePro;
        public Boolean isSoundMode;
        public Profile() {
            FirstStart = false; 
            SomeInfo = 0;

            DisableGoogleGameService = false;
            GoogleSrvIsLogin = false;
            AltView = false;
            // This goes through the property, so constructing a Profile sets App.RoundsInOneTry to
            // the standard count, since isSoundMode is still false at this point.
            UserModePro = false;

            CurName = "Unnamed";
            CurLang = App.Lang_Eng;


            listsUser = new ObservableCollection<UserSt>();
            listBests = new ObservableCollection<BestSt>();
            listBestsTry = new ObservableCollection<BestSt>();




        }
        public String CurName = "";

        public String CurLang = "";
        

        public ObservableCollection<UserSt> listsUser;       
        public ObservableCollection<BestSt> listBests;
        public ObservableCollection<BestSt> listBestsTry;
        public Boolean UserModePro {
            get {
                return userModePro;
            }
            set {
                userModePro = value;
                // Turning professional mode off restores the standard count only when sound mode
                // is also off; otherwise App.RoundsInOneTry keeps its current value.
                if (userModePro) {
                    App.RoundsInOneTry = App.TrysInRoundProfi;
                } else {
                    if (IsSoundMode == false) {
                        App.RoundsInOneTry = App.TrysInRoundStandard;
                    }
                }
            }
        }

        public Boolean IsSoundMode {
            get {
                return isSoundMode;
            }
            set {
                 isSoundMode = value;
                // Mirrors UserModePro: the mode most recently set to true decides the round count.
                if (isSoundMode) {
                    App.RoundsInOneTry = App.TrysInRoundSound;
                } else {
                    if (UserModePro == false) {
                        App.RoundsInOneTry = App.TrysInRoundStandard;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the index of the user whose name matches App.AppProfile.CurName ignoring case,
        /// or 0 when nothing matches. The empty-list repair uses App.AppProfile, the empty-name
        /// check reads this instance's CurName, and the search runs over this instance's listsUser.
        /// </summary>
        public Int32 CurrentUser() {
            try {
                if (App.AppProfile.listsUser == null) {
                    return 0;
                }
                if (App.AppProfile.listsUser.Count() == 0) {
                    App.AppProfile.CurName = "Unnamed";
                    App.AppProfile.listsUser.Add(new UserSt() { NameUser = "Unnamed", AvarageRes = 0, BestResul = 100000, Count = 0, BestTry = 100000 });
                }
                if (String.IsNullOrEmpty(CurName)) {

                    return 0;
                }
                if ((listsUser == null) || (listsUser.Count() <= 0)) {
                    return 0;
                }
                for (int i = 0; i < listsUser.Count(); i++) {
                    if (String.Compare(listsUser[i].NameUser,App.AppProfile.CurName, StringComparison.OrdinalIgnoreCase) == 0) { // вернем текущий[i]
                        return i;
                    }
                }
            } catch {

            }

            return 0;

        }
    }
}
