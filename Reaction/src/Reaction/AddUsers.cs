/*
 * Builds a modal page where a new player name is typed and, on the button press, checked and
 * appended to the shared profile's user list. The click handler runs its checks in order: empty
 * name, length over 14, a confirmation when a round is running, the user limit, then a
 * case-insensitive duplicate check. Only after all of them pass does it add the user, make that
 * user current, call App.ResetRound, save the profile and pop the modal through App.StartPage. The
 * page reads and changes App's static state rather than holding its own.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace Reaction
{  
    public class AddUsers: ContentPage
    {
        public AddUsers()
        {            
            // An entry with its own caption label; its View, not the object itself, is what gets
            // placed into the layout further down.
            var entryuserName =
                new DefaultEntryAndLable(true) { Placeholder = Lang.EnterName, Text = "",
                    TextToLabel = Lang.EnterNameForNewUser, LabelColor = Color.Black, BackgroundColor = Color.Gray, TextColor = Color.White};

            var ilab = new Label()
            {
                Text = Lang.AddUserInfoText,
                TextColor = Color.Black,
                FontSize = 14                
            };

            // The outer vertical stack holds the image, then the framed form, then, on Android
            // only, a back button, and it is finally wrapped in the ScrollView.
            var s = new StackLayout()
            {              
                
            };

            var addUser = new Button
            {
                Text = Lang.AddUser,
                TextColor = Color.White,
                BackgroundColor = App.Color_BackroundButtons,
                HorizontalOptions = LayoutOptions.CenterAndExpand
                
            };                 

            // Each failed check shows its message and returns, so nothing in the profile changes
            // until every check has passed.
            addUser.Clicked += async (sender, o) =>
            {
                try
                {
                    var name = entryuserName.Text;


                    if (string.IsNullOrEmpty(name))
                    {
                        await DisplayAlert(Lang.Error, Lang.YouDoesntEnterNameUser, "Ок");
                        return;
                    }

                    // Names of 15 or more characters are refused, while exactly 14 is accepted.
                    if (name.Length > 14)
                    {
                        await DisplayAlert(Lang.Error, Lang.LimitLengthUserName, "Ок");
                        return;
                    }

                    // The confirmation is shown on the start page; answering No leaves the profile
                    // untouched, and answering Yes continues to the remaining checks.
                    if (App.RoundIsRunning())
                    {
                        var answer = await App.StartPage.DisplayAlert(Lang.Attantion, Lang.CurrentRoundNotFinished, Lang.Yes, Lang.No);
                        if (!answer) return;
                    }

                    // The limit compared here and shown is App.MaxUsersCurrent.
                    if (App.AppProfile.listsUser.Count() >= App.MaxUsersCurrent)
                    {
                        await DisplayAlert(Lang.Error, Lang.YouHaveLimitTo + App.MaxUsersCurrent.ToString() + Lang.LimitUsersTryGiveMore, "Ок");
                        return;
                    }

                    // The comparison ignores case under the current culture, so "abc" and "ABC"
                    // count as the same user.
                    foreach (var item in App.AppProfile.listsUser)
                    {
                        if (String.Compare(item.NameUser, name, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            await DisplayAlert(Lang.Error, Lang.ThatUserExist, "Ок");
                            return;
                        }
                    }

                    // BestResul and BestTry start at 100000, the value the start page treats as no
                    // best result yet and shows blank.
                    App.AppProfile.listsUser.Add(new UserSt() { NameUser = name, AvarageRes = 0, Count = 0, BestResul = 100000, BestTry = 100000 });


                    App.ResetRound();

                    // The new user becomes the current one, and the statistic label is reset to
                    // bare captions, since this user has no results yet.
                    App.AppProfile.CurName = name;

                    if (App.NameUser != null)
                    {
                        App.NameUser.Text = name;
                    }                   

                    App.StatisticLabel.Text =  Lang.BestReaction + ": \r\n" + Lang.MidleReaction + ":";                    
                    
                    // The profile is saved only after the list and the current name are updated,
                    // so the saved profile includes the new user.
                    await App.fileProc.SaveAppProfile(App.AppProfile);

                    await DisplayAlert(Lang.Success, Lang.UserAddedOk, "Ок");

                    App.ReviewTextOrintation();
                    // The modal is popped from App.StartPage's navigation only after the success
                    // alert has been dismissed.
                    await App.StartPage.Navigation.PopModalAsync();
                    return;

                }
                catch
                {

                }
            };
            
            Image image = new Image
            {
                Source = ImageSource.FromResource(App.Image_User),
                Aspect = Aspect.AspectFit,
                HeightRequest = 70
            };              
        
            s.Children.Add(image);

            var sv = new StackLayout();          
            sv.Children.Add(entryuserName.View);
            sv.Children.Add(ilab);            
            
            sv.Children.Add(addUser);

            sv.Padding = new Thickness(2);

            var frame = new Frame();
            frame.Content = sv;
            frame.OutlineColor = Color.Black;
            s.Children.Add(frame);

            
            s.Padding = new Thickness(2);
            
           
            
            BackgroundColor = Color.White;
            Padding = new Thickness(5,2);

 

            // The back button is added only on Android, and it pops the modal through the same
            // App.StartPage navigation as a successful add.
            if (Device.OS == TargetPlatform.Android)
            {
                var back = new Button
                {
                    Text = "←" + Lang.Back,
                    TextColor = Color.White,
                    BackgroundColor = App.Color_BackroundButtons,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.EndAndExpand
                };                

                back.Clicked += async (sender2, o2) =>
                {
                    await App.StartPage.Navigation.PopModalAsync();
                    return;           
                    
                };
                s.Children.Add(back);
            }

            // Wrapping the stack in a ScrollView keeps every control reachable when the stack is
            // taller than the screen.
            var sd = new ScrollView()
            {
                Content = s // StackLayout within a ScrollView
            };

            sd.Padding = new Thickness(0,7);
            
            Content = sd;

           

        }
    }
}
