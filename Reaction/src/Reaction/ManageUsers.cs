/*
 * Builds a page for adding, switching and deleting the local user profiles kept in
 * App.AppProfile.listsUser. The constructor puts a header label, an image and three buttons into a
 * stack inside a scroll view, and adds a back button on Android. Each button handler returns at
 * once while App.InProgress is set. Switching and deleting work only when App.FreeLicense is true:
 * they list the user names in an action sheet, and after a change they save the profile through
 * App.fileProc.SaveAppProfile. Exceptions in the constructor and in every handler are caught and
 * discarded.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Reaction
  {
  public class ManageUsers : ContentPage
    {
    public ManageUsers ()
      {
      try
        {
        var addUser = new Button
          {
          Text = Lang.CreateNewUser,
          TextColor = Color.White,
          BackgroundColor = App.Color_BackroundButtons
          };
        addUser.Clicked += (object sender, EventArgs o) =>
          {
          try
            {

            if (App.InProgress)
              return;

            if (Navigation == null)
              return;

            // Opens AddUsers only while the list is below the current limit; with MaxUsersCurrent
            // 3 and 2 users the page opens, with 3 users the limit message is shown instead.
            if (App.AppProfile.listsUser.Count () < App.MaxUsersCurrent)
              {
              // CurrentPageID is set before the modal push, and the push is not awaited, so the
              // handler returns while the page is still opening.
              App.CurrentPageID = 3;
              Navigation.PushModalAsync (new AddUsers ());
              }
            else
              {

              // если превышен лимит пользователей выводим сообщение

              if (App.MaxUsersCurrent == App.MaxUsersFree)
                DisplayAlert (Lang.Error, Lang.YouHaveLimitTo + App.MaxUsersFree.ToString () + Lang.LimitUsersTryGiveMore, "Ок");

              // The message depends on which limit MaxUsersCurrent equals; if it equals neither,
              // no alert appears, and if the free and premium limits are equal, both alerts are
              // shown one after the other.
              if (App.MaxUsersCurrent == App.MaxUsersPremium)
                DisplayAlert (Lang.Error, Lang.HaveLimit + " = " + App.MaxUsersPremium.ToString () + Lang.CantExtendLimits, "Ок");

              }

            }
          catch
            {
            }
          };


        var changedefuser = new Button
          {
          Text = Lang.ChangeActiveUser,
          TextColor = Color.White,
          BackgroundColor = App.Color_BackroundButtons
          };
        changedefuser.Clicked += async (object sender, EventArgs o) =>
          {
          try
            {

            if (App.InProgress)
              return;

            if ((Navigation != null))
              {


              // The confirmation is shown on App.StartPage rather than on this page; answering No
              // leaves the active user and the round unchanged.
              if (App.RoundIsRunning ())
                {
                var answer = await App.StartPage.DisplayAlert ( Lang.Attantion, Lang.CurrentRoundNotFinished, Lang.Yes, Lang.No);
                if (!answer) {

                  return;
                  }
                }

              //============================================================

              if (App.FreeLicense)
                {

                // если еще нет пользователей, не делаем ничего


                if (App.AppProfile.listsUser == null)
                  return;

                // у В случае если имеются пользователи, рисуем их в списке действий

                var count = App.AppProfile.listsUser.Count ();

                if (count <= 0)
                  return;

                // Names go into the array in list order, so the sheet lists users as stored; one
                // user with an empty name ends the handler before any sheet is shown.
                var users = new string[count];
                for (var i = 0; i < count; i++)
                  {
                  if (string.IsNullOrEmpty (App.AppProfile.listsUser [i].NameUser))
                    return;

                  users [i] = App.AppProfile.listsUser [i].NameUser;
                  }


                // рисуем диалоговое окно выбора

                var action = await DisplayActionSheet ( Lang.SelectUser, Lang.Cancel, null,   users);
                // The sheet returns the Cancel text when dismissed with Cancel; a null or empty
                // result is also treated as no choice.
                if (action == Lang.Cancel)
                  {
                  return;
                  }

                if (string.IsNullOrEmpty (action))
                  return;

                // Picking the user who is already active, compared without regard to case, changes
                // nothing and saves nothing.
                if (string.Compare (action, App.AppProfile.CurName, StringComparison.OrdinalIgnoreCase) == 0)
                  return;

                // если выбрали пользователя, который не является текущим
                App.AppProfile.CurName = action;

                if (App.NameUser != null)
                  App.NameUser.Text = action;

                // CurName is updated before App.CurUser() is called below, and that call's result
                // is used as the index into listsUser to read the chosen user's statistics.
                App.ResetRound(); // переинициализируем текущий раунд исследований

                // загружаем данные о пользователе из списка статистики в label
                // в списке пользователей он находится под нужным номером

                // avarage result

                string statAver;
                    
                var us = App.AppProfile.listsUser [App.CurUser ()];
                // The "0.0000" format uses the current culture, so a zero average is checked in
                // both the comma and the dot form and shown blank.
                statAver = us.AvarageRes.ToString ("0.0000");

                if (!string.IsNullOrEmpty (statAver) && (statAver == "0,0000" || statAver == "0.0000"))
                  statAver = "";

                // best result

                string statbest;
                    
                // The same entry is read again for the best result, through a second App.CurUser()
                // call.
                us = App.AppProfile.listsUser [App.CurUser ()];
                statbest = us.BestResul.ToString ("0.0000");

                // The best result 100000 is treated as "no result yet" and shown blank, in
                // either decimal separator like the average check.
                if (!string.IsNullOrEmpty (statbest) && (statbest == "100000,0000" || statbest == "100000.0000"))
                  statbest = "";

      
              
                if (string.IsNullOrEmpty (statAver))
                  statAver = "";
                    
                if (string.IsNullOrEmpty (statbest))
                  statbest = "";
                
                // Best result comes first and the average second, on separate lines; either value
                // is blank when it matched one of the placeholders above.
                App.StatisticLabel.Text = Lang.BestReaction + ": " + statbest + "\r\n" + Lang.MidleReaction + ":" + statAver;


                // сохраняем профиль приложения
                await App.fileProc.SaveAppProfile (App.AppProfile);


                // The success message appears only after the save has been awaited; if the save
                // throws, the catch below drops it and no message is shown.
                await DisplayAlert(Lang.Success, Lang.UserChangedOk, "ок");

                }
              }
            }
          catch {
            }
          };


        var deluser = new Button
          {
          Text = Lang.DeleteUser,
          TextColor = Color.White,
          BackgroundColor = App.Color_BackroundButtons
          };
        deluser.Clicked += async (object sender, EventArgs o) => {

          try
            {
            if (App.InProgress)
              return;

            // Deleting needs both a navigation stack and App.FreeLicense; otherwise the button
            // does nothing.
            if ((Navigation != null) && (App.FreeLicense))
              {

              // если еще  нет пользователей, не делаем ничего

              if (App.AppProfile.listsUser == null)
                return;

              // у В случае если имеются пользователи, рисуем их в списке действий

              var count = App.AppProfile.listsUser.Count ();

              if (count <= 0)
                return; // пользователей нет

              var users = new string[count];
              for (var i = 0; i < count; i++)
                {
                if (string.IsNullOrEmpty (App.AppProfile.listsUser [i].NameUser))
                  return;

                users[i] = App.AppProfile.listsUser[i].NameUser;
                }

              // рисуем диалоговое окно выбора

              var action = await DisplayActionSheet (Lang.DeletingUser, Lang.Cancel, null, users);
              if (action == Lang.Cancel)
                {
                return;
                }

              if (string.IsNullOrEmpty (action))
                return; // ошибка при загрузке выбора


              // если выбрали текущего пользователя

              if (string.Compare (action, App.AppProfile.CurName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                // The active user cannot be deleted, so the handler shows an error and stops
                // before asking for confirmation.
                await DisplayAlert (Lang.Error, Lang.ErrorDeleteting, "ок");
                return;
                }

              // подтверждения удаления

              var answer = await DisplayAlert (Lang.Attantion, Lang.AskBeforeDeleteUser + "'" + action + "'?", Lang.Yes, Lang.No);
              if (!answer)
                return;

              // удаляем на основании имени пользователя

              for (var i = 0; i < count; i++)
                {

                // As in the name listing above, an empty name ends the handler, here without
                // removing anything.
                if (string.IsNullOrEmpty (App.AppProfile.listsUser [i].NameUser))
                  return;

                // Only the first user whose name matches without regard to case is removed,
                // because the handler returns right after the removal and so never continues over
                // the shortened list.
                if (string.Compare (action, App.AppProfile.listsUser[i].NameUser, StringComparison.OrdinalIgnoreCase) == 0)
                  {
                  App.AppProfile.listsUser.Remove (App.AppProfile.listsUser [i]);

                  // сохраняем профиль приложения
                  await App.fileProc.SaveAppProfile (App.AppProfile);


                  await DisplayAlert (Lang.Success, Lang.DeleteUserOk, "ок");
                  return;
                  }
                }
              }
            }
          catch
            {
            }
          };


        var label_Inf = new Label
          {
          Text = Lang.ManageLocalUsers,
          TextColor = Color.Black,
          FontAttributes = FontAttributes.Bold,
          FontSize = 16,
          HorizontalOptions = LayoutOptions.CenterAndExpand
  
          };

        var stack_LayoutInfo = new StackLayout ();

        var imageUsers = new Image
          {
          Source = ImageSource.FromResource (App.Image_Users),
          Aspect = Aspect.Fill,
          HeightRequest = 85
          };


        stack_LayoutInfo.Children.Add (label_Inf);
        stack_LayoutInfo.Children.Add (imageUsers);

        stack_LayoutInfo.Children.Add(addUser);
        stack_LayoutInfo.Children.Add(changedefuser);
        stack_LayoutInfo.Children.Add(deluser);

        stack_LayoutInfo.Padding = new Thickness (2);

        // On Android the page gets 24 units of top padding and a back button at the bottom of the
        // stack; other platforms get a 5 by 2 padding and no back button.
        if (Device.OS == TargetPlatform.Android)
          {
          // в начале списка оставляем пустое пространтсво, чтобы кнопка не "залезала" под
          // строку статистики текущего пользователя в Android
          Padding = new Thickness (2, 24, 2, 2);

          var backb = new Button
            {
            Text = "←" + Lang.Back,
            TextColor = Color.White,
            BackgroundColor = App.Color_BackroundButtons,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.EndAndExpand

          };

          backb.Clicked += async delegate (object sender2, EventArgs o2) {
            // The modal is popped through App.StartPage's navigation, not through this page's own
            // Navigation property.
            await App.StartPage.Navigation.PopModalAsync ();
          };

          // кнопка назад
          stack_LayoutInfo.Children.Add (backb);
          }
        else
          {
          Padding = new Thickness (5, 2);
          }

        BackgroundColor = Color.White;
        Title = Lang.LocalUsers;

        // The stack is wrapped in a scroll view so that the buttons can still be reached when they
        // do not fit on the screen.
        var mainScroll = new ScrollView
          { 
          Content = stack_LayoutInfo
          };

        mainScroll.Padding = new Thickness (0, 7);

        Content = mainScroll;

        }
      catch
        {
        }


      }

    } 
  }
