/*
 * Builds a settings page of buttons that change fields on App.AppProfile and other static App
 * members, and usually save the profile through App.fileProc.SaveAppProfile. Most changes are
 * confirmed first with DisplayAlert or DisplayActionSheet. The three mode buttons are fields
 * shared with UpdateBtnVisibility, which shows either the standard-mode button alone or the sound
 * and pro buttons together. Each mode switch sets the profile flags and RoundsInOneTry, then calls
 * OnChangeMode, which refreshes the buttons, resets the round or relabels the try counter, and
 * saves. Choosing a different language saves the profile and then calls App.native.CloseApp. Most
 * handlers discard exceptions in an empty catch.
 */
using System;
using Xamarin.Forms;

namespace Reaction
{
	public class SettingsPageGeneral : ContentPage
	{
		/// <summary>
		/// Kept as fields because UpdateBtnVisibility toggles them after construction, from
		/// OnAppearing and from OnChangeMode.
		/// </summary>
		Button bToProMode, bToSoundMode, bToStandardMode;

		/// <summary>
		/// Re-syncs the mode buttons with the profile each time the page is shown.
		/// </summary>
		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			UpdateBtnVisibility ();
		}
		void UpdateBtnVisibility()
		{
			// Queued to the main thread because it is also called after awaits in OnChangeMode.
			// Sound and pro are treated alike: either one leaves only the standard-mode button
			// visible.
			Device.BeginInvokeOnMainThread (() => {
				try {
					if (App.AppProfile.IsSoundMode || App.AppProfile.UserModePro) {
						bToSoundMode.IsVisible = false;
						bToProMode.IsVisible = false;
						bToStandardMode.IsVisible = true;
					} else {
						bToSoundMode.IsVisible = true;
						bToProMode.IsVisible = true;
						bToStandardMode.IsVisible = false;
					}
				} catch {
					// ignored
				}
			});
		}

		/// <summary>
		/// Callers set the new mode flags and RoundsInOneTry before calling this. The reset is only
		/// queued to the main thread, so the save below may finish before ResetRound runs.
		/// </summary>
		async System.Threading.Tasks.Task OnChangeMode(bool needToReset)
		{
			try {
				UpdateBtnVisibility();
				try
				{
					if (needToReset)
						Device.BeginInvokeOnMainThread (() => {
							try {
								App.ResetRound();
							} catch {
								// ignored
							}
						});
					else
					{
						// Shows completed tries as CurrentTry minus one, floored at zero. For
						// example, CurrentTry 3 with RoundsInOneTry 10 gives "2/10", and
						// CurrentTry 0 gives "0/10".
						var strCurTry = (App.CurrentTry - 1).ToString();
						if (App.CurrentTry <= 0)
							strCurTry = "0";
						App.TryRoundLabel.Text = strCurTry + "/" + App.RoundsInOneTry.ToString();
					}
				}
				catch
				{
					// ignored
				}
				// Sits outside the inner try, so the profile is still saved when the reset or the
				// label update throws.
				await App.fileProc.SaveAppProfile (App.AppProfile);
			} catch {
				// ignored
			}
		}

		public SettingsPageGeneral()
		{
			#region DisableService
			// The text names the action, not the state: while the service is disabled, the button
			// offers to enable it.
			var strDisableService = Lang.DoDisableGoogleService;
			if (App.AppProfile.DisableGoogleGameService)
				strDisableService = Lang.DoEnableGoogleService;
			Button DisableService = new Button
			{
				Text = strDisableService,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons
			};
			DisableService.Clicked += async(sender, o) =>
			{
				try
				{
					var strMessage = Lang.DisablingGoogleService;
					var strInfo    = Lang.DoYouWantDisableGoogleService;
					if (App.AppProfile.DisableGoogleGameService)
					{
						strMessage = Lang.EnablingGoogleService;
						strInfo = Lang.DoYouWantEnableGoogleService;
					}
					if (await DisplayAlert(strMessage, strInfo, Lang.Yes, Lang.No))
					{
						// The flag flips only after confirmation. The button text is then
						// recomputed from the new value before saving.
						App.AppProfile.DisableGoogleGameService = !App.AppProfile.DisableGoogleGameService;
						var strButton = Lang.DoDisableGoogleService;
						if (App.AppProfile.DisableGoogleGameService)
							strButton = Lang.DoEnableGoogleService;
						DisableService.Text = strButton;
						await App.fileProc.SaveAppProfile(App.AppProfile);
					}
				}
				catch
				{
					// ignored
				}
			};
			#endregion

			#region OutMode
			bToStandardMode = new Button
			{ 
				Text = Lang.ChangeTo + Lang.StandardMode, 
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons
			};
			bToStandardMode.Clicked += async(e, o) => 
			{
				try{

					// Does nothing when the profile is already in standard mode.
					if (!App.AppProfile.UserModePro && !App.AppProfile.IsSoundMode)
						return;			

					if (await DisplayAlert(Lang.Information, Lang.DoYouWantSwitchToStandardMode, Lang.Yes, Lang.No))
					{
						// RoundsInOneTry is set before OnChangeMode so that the relabelled counter
						// uses the new total.
						App.RoundsInOneTry = App.TrysInRoundStandard;
						App.AppProfile.IsSoundMode = false;
						App.AppProfile.UserModePro = false;

						await OnChangeMode(false);
					}
				}
				catch
				{
					//ignored
				}
			};

			bToSoundMode = new Button
			{ 
				Text = Lang.ChangeTo + Lang.SoundMode, 
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons
			};
			bToSoundMode.Clicked += async(e, o) => 
			{
				try{

					// The already-active check comes before the premium check, so an active mode
					// never shows the premium message.
					if (App.AppProfile.IsSoundMode)
						return;

					if (!App.PremiumAcc)
					{
						await DisplayAlert(Lang.Information, Lang.SoundModeIsAvailableInPremium, "Ок");
						return;
					}

					if (await DisplayAlert(Lang.Information, Lang.DoYouWantSwitchToSoundMode, Lang.Yes, Lang.No))
					{
						// Each switch clears the other flag, so at most one of sound and pro is
						// set after any of these handlers.
						App.AppProfile.IsSoundMode = true;
						App.AppProfile.UserModePro = false;
						App.RoundsInOneTry = App.TrysInRoundSound;

						// Only the switch to sound mode passes true and resets the round. The
						// standard and pro switches only relabel the counter.
						await OnChangeMode(true);
					}
				}
				catch
				{
					//ignored
				}
			};

			bToProMode = new Button
			{ 
				Text = Lang.ChangeTo + Lang.ProffesionalMode, 
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons
			};
			bToProMode.Clicked += async(sender, o) => 
			{
				try{
					if (App.AppProfile.UserModePro)
						return;

					if (!App.PremiumAcc)
					{
						await DisplayAlert(Lang.Information, Lang.ThisFunctionOnlyInPremiumProMode, "Ок");
						return;
					}

					if (await DisplayAlert(Lang.Information, Lang.DoYouWantSwitchToProMode, Lang.Yes, Lang.No))
					{
						App.AppProfile.IsSoundMode = false;
						App.AppProfile.UserModePro = true;

						App.RoundsInOneTry = App.TrysInRoundProfi;

						await OnChangeMode(false);
					}
				}
				catch
				{
					// ignored
				}
			};

			UpdateBtnVisibility ();
			#endregion

			#region StyleApp
			Button bChangeStyleApp = new Button
			{ 
				Text = Lang.ChangeStyle, 
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons

			};
			bChangeStyleApp.Clicked += async(sender, o) => 
			{
				try{
					if (!App.PremiumAcc)
					{
						await DisplayAlert(Lang.Information, Lang.ThisFunctionOnlyInPremium, "Ок");
						return;
					}

					string[] Variants = new string[]{ Lang.Theme1, Lang.Theme2};
					var act = await DisplayActionSheet(Lang.SwitchStyle, Lang.Cancel, null, Variants);
					// Dismissing the sheet returns null rather than Cancel; both keep the theme.
					if (act == Lang.Cancel || act == null)
						return;
					// Any result other than Theme2 selects the default theme.
					bool altView = false;
					if (act == Lang.Theme2)
						altView = true;

					// Acts only when the choice differs from the current theme, so toggling here
					// equals assigning altView. The two themes differ only in ColorForOff, which
					// is green or gray.
					if (App.AppProfile.AltView != altView) {
						App.AppProfile.AltView = !App.AppProfile.AltView;

						if (App.AppProfile.AltView) {
							App.ColorForEvent = Color.Red;
							App.ColorForReady = Color.Yellow;
							App.ColorForOff = Color.Green;
						} else {
							App.ColorForEvent = Color.Red;
							App.ColorForReady = Color.Yellow;
							App.ColorForOff = Color.Gray;
						}

						// Recolours the displayed box right away, using the iOS-specific box on
						// iOS.
						if (Device.OS == TargetPlatform.iOS)
							App.boxIos.BackgroundColor = App.ColorForOff;
						else
							App.box.BackgroundColor = App.ColorForOff;	

						await App.fileProc.SaveAppProfile (App.AppProfile);

						// Shown only after a real change; picking the current theme returns
						// silently.
						await DisplayAlert (Lang.Information, Lang.Success, "Ок");
					}
				}
				catch
				{
					//ignored
				}
			};
			#endregion

			#region Language
			Button bLangaugeApp = new Button
			{ 
				Text = Lang.LangaugeApp, 
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons

			};
			bLangaugeApp.Clicked += async(sender, o) => 
			{
				try{

					string[] Variants = new string[]{ Lang.English, Lang.Russian };
					// The title is fixed text in both languages rather than taken from Lang.
					var act = await DisplayActionSheet("Choose language/Выберите язык", Lang.Cancel, null, Variants);
					// A branch prompts only when the chosen language differs from the current one.
					// The profile is saved before CloseApp, so the new language is stored before
					// the app closes.
					if (act == Variants[0])
						if (App.AppProfile.CurLang != App.Lang_Eng)
							if (await DisplayAlert(Lang.Attantion, Lang.AskBeforeChangeLanguage, Lang.Yes, Lang.No))
							{
								App.AppProfile.CurLang = App.Lang_Eng;
								await App.fileProc.SaveAppProfile (App.AppProfile);
								App.native.CloseApp ();
							}
					if (act == Variants [1])
						if (App.AppProfile.CurLang != App.Lang_Ru)
							if (await DisplayAlert(Lang.Attantion, Lang.AskBeforeChangeLanguage, Lang.Yes, Lang.No))
							{
								App.AppProfile.CurLang = App.Lang_Ru;
								await App.fileProc.SaveAppProfile (App.AppProfile);
								App.native.CloseApp ();
							}

					// The alert appears when the profile language matches the choice afterwards.
					// With English current, choosing English skips the prompt and shows success,
					// while declining a change leaves the languages different and shows nothing.
					if (act == Variants [0] && App.AppProfile.CurLang == App.Lang_Eng ||
					      act == Variants [1] && App.AppProfile.CurLang == App.Lang_Ru) {
						await DisplayAlert (Lang.Information, Lang.Success, "Ок");
					}
				}
				catch
				{
					// ignored
				}

			};
			#endregion

			#region Positioning
			// row1 holds the language and service buttons, and row2 holds the mode and style
			// buttons. Each row sits in its own frame, and both frames are stacked in a scrolling
			// column.
			StackLayout row1 = new StackLayout { Padding = new Thickness (2) };
			StackLayout row2 = new StackLayout { Padding = new Thickness (2) };
			StackLayout coloumn = new StackLayout ();

			row1.Children.Add (bLangaugeApp);
			row1.Children.Add (DisableService);

			row2.Children.Add (bToStandardMode);
			row2.Children.Add (bToSoundMode);
			row2.Children.Add (bToProMode);
			row2.Children.Add (bChangeStyleApp);

			Frame frameSettingsMode = new Frame {
				Content=row1,
				OutlineColor = Color.Black
			};
			Frame frameOtherSettings = new Frame {
				Content = row2,
				OutlineColor = Color.Black
			};
			coloumn.Children.Add (frameSettingsMode);
			coloumn.Children.Add (frameOtherSettings);

			BackgroundColor = Color.White;
			// iOS gets a top padding of 20 and a back button that pops the modal page from
			// App.StartPage's navigation. That back handler, unlike the others, has no try/catch.
			if (Device.OS == TargetPlatform.iOS) {
				Padding = new Thickness (0, 20, 0, 0);

				Button back = new Button {
					Text = "←" + Lang.Back,
					TextColor = Color.White,
					BackgroundColor = App.Color_BackroundButtons,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.EndAndExpand
				};
				back.Clicked += async (sender2, o2) => 
				{
					await App.StartPage.Navigation.PopModalAsync ();
				};
				coloumn.Children.Add (back);
			} else {
				Padding = new Thickness (5, 2);
			}

			Title = Lang.Settings;
			Content = new ScrollView { Content = coloumn, Padding = new Thickness(0,7) };
			#endregion
		}
	}
}
