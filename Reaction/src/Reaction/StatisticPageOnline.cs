/*
 * Builds a white page that shows the player's game-service account status and offers buttons to
 * connect, open service settings, view achievements and open several leaderboards. The constructor
 * creates every control, wires each click handler to App.native, lays the controls out in one
 * scrolling stack and then calls UpdateServiceState. UpdateServiceState reads the integer from
 * App.native.ServiceIsConnected and sets which buttons and labels are visible and what the name
 * labels say. The controls are static fields, so every instance shares one set, and the fields
 * must be assigned before UpdateServiceState runs. Exceptions in both methods are caught and
 * ignored.
 */
using System;
using Xamarin.Forms;
namespace Reaction
{
	public class StatisticPageOnline : ContentPage
	{
		/// <summary>
		/// Static, so building a new page replaces these for all instances, and UpdateServiceState
		/// on any instance acts on the controls built most recently.
		/// </summary>
		public static Button ConnectToService;
		public static Button SettingsService;
		public static Button ConnectToServiceApple;
		public static Button LoadMLeaderBoardPro;
		public static Label GoogleAcName;
		public static Label AppleAcName;
		public static Label ChangeSettingsView;
		/// <summary>
		/// Sets visibility and text of the shared controls from the connection state and returns
		/// early on each platform branch; any exception, such as a control not yet created, is
		/// swallowed by the outer catch.
		/// </summary>
		public void UpdateServiceState()
		{
			try
			{
			try
			{
				
				// This only ever shows the Pro button; nothing here hides it when the account is
				// not premium, and a failure here does not stop the rest of the update.
				if (App.PremiumAcc)
				{
					LoadMLeaderBoardPro.IsVisible = true;
				}
			
			}
			catch { }
			if (Device.OS == TargetPlatform.iOS)
			{

				// On iOS the value is read as flags: 1 means Apple only, 2 Google only, 3 both and
				// 0 neither. For example, 3 sets both IOS and Google below, so both connect
				// buttons are hidden and both names are shown.
				int GameService = App.native.ServiceIsConnected();
				bool IOS = false;
				bool Google = false;
				if (GameService == 1 || GameService == 3) IOS = true;
				if (GameService == 2 || GameService == 3) Google = true;
				
				// For 0 everything is reset to the disconnected state; the IOS and Google branches
				// that follow then set the same values again.
				if (GameService == 0)
				{
					SettingsService.IsVisible = false;
					ConnectToServiceApple.IsVisible = true;
					ConnectToService.IsVisible = true;
					ChangeSettingsView.IsVisible = false;
					AppleAcName.Text = Lang.AppleAccNotConnected;
					GoogleAcName.Text = Lang.GoogleAccNotConnected;
					GoogleAcName.IsVisible = false;
				}
				if (IOS)
				{
					ConnectToServiceApple.IsVisible = false;
					// The Apple name is fetched with no argument, while the Google branch passes
					// true.
					AppleAcName.Text = Lang.IosAcc+App.native.GetNameOfAccount();
				}
				else
				{
					ConnectToServiceApple.IsVisible = true;
					AppleAcName.Text = Lang.AppleAccNotConnected;
				}   
				if (Google)
				{
					ConnectToService.IsVisible = false;
					ChangeSettingsView.IsVisible = true;
					SettingsService.IsVisible = true;
					GoogleAcName.IsVisible = true;
					GoogleAcName.Text = Lang.GoogleAcc+App.native.GetNameOfAccount(true);
				}
				else
				{   
					ConnectToService.IsVisible = true;
					ChangeSettingsView.IsVisible = false;
					GoogleAcName.IsVisible = false;
						SettingsService.IsVisible = false;
				}
				// Returning here keeps the non-iOS block below from also running on iOS.
				return;
			}
			if (Device.OS != TargetPlatform.iOS)
			{
				// Outside iOS there is no Apple/Google split: any value of 1 or more counts as
				// connected.
				if (App.native.ServiceIsConnected() >= 1)
				{
					ConnectToService.IsVisible = false;
						SettingsService.IsVisible = true;
					GoogleAcName.Text = Lang.GoogleAcc+App.native.GetNameOfAccount();
				}
				else
				{
					SettingsService.IsVisible = false;
					ConnectToService.IsVisible = true;
					GoogleAcName.Text = Lang.GoogleAccNotConnected;
					// When disconnected, a connection attempt starts automatically, except on the
					// first start of the app.
					if (Device.OS != TargetPlatform.iOS && !App.AppProfile.FirstStart)
					{
					App.native.ConnectGames();
					}
				}
				return;
			}
			}
			catch { }
			}
		/// <summary>
		/// Every control is created before UpdateServiceState is called, and Content is assigned
		/// last, so an exception anywhere leaves the page with only its white background.
		/// </summary>
		public StatisticPageOnline()
		{
			
			BackgroundColor = Color.White;
			try
			{
				
				ConnectToServiceApple = new Button() { Text = Lang.AuthAppleService, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				ConnectToServiceApple.Clicked += async (sender, o) => 
				{
					// Nothing happens when offline or when Apple is already connected (1 or 3).
					// Otherwise this page is popped, and when it was reached from settings a
					// second modal is popped and the flag cleared before connecting.
					if (App.native.isOnline())
					{
						int GameService = App.native.ServiceIsConnected();
						if (GameService == 0 || GameService == 2)
						{
							await App.StartPage.Navigation.PopModalAsync();
							if (App.FromSettings)
							{
								App.FromSettings = false;
								await App.StartPage.Navigation.PopModalAsync();
							}

							App.native.ConnectGames();
						}
					
				}
				return;
				};
				ConnectToService = new Button() { Text = Lang.AuthGoogleService, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				ConnectToService.Clicked += async (sender, o) => 
				{
					// The disabled-service check comes before the online check, so the alert shows
					// even when offline.
					if (App.AppProfile.DisableGoogleGameService)
					{
						await DisplayAlert(Lang.Attantion,Lang.AuthImpossibleGSIsDisabled, "Ок");
						return;
					}
				if (App.native.isOnline())
				{
						int GameService = App.native.ServiceIsConnected();
				// 0 or 1 means Google is not connected yet; 2 or 3 leaves the click without
				// effect.
				if (GameService == 0 || GameService == 1)
					{
							await App.StartPage.Navigation.PopModalAsync();
							if (App.FromSettings)
							{
								App.FromSettings = false;
								await App.StartPage.Navigation.PopModalAsync();
							}

							// The true argument is passed on the Google path, as
							// GetNameOfAccount(true) is used for the Google name.
							App.native.ConnectGames(true);
					}
				
					
				}
				return;
			}; 
				SettingsService = new Button() { Text = Lang.SettingsGoogleService, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				SettingsService.Clicked += (sender, o) => 
				{
					
					// Requires both a network connection and a connected service; otherwise the
					// click does nothing and shows no message.
					if (App.native.isOnline() && App.native.ServiceIsConnected() >= 1)
					{
						App.native.ShowSettingsGame();
					}
				return;
			};
				
			GoogleAcName = new Label() {
				Text = Lang.GoogleAccNotConnected,
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.Black,
				FontSize = 14,
				HorizontalOptions = LayoutOptions.Center
			};
			AppleAcName = new Label() {
				Text = Lang.AppleAccNotConnected,
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.Black,
				FontSize = 14,
				HorizontalOptions = LayoutOptions.Center
			};

			
			
				// Each leaderboard and achievements button follows the same rule: a value of 1 or
				// more opens the native view, otherwise an alert asks the user to sign in. The
				// alerts are not awaited.
				Button LoadMLeaderBoard = new Button() { Text = Lang.LeaderboardReact, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				LoadMLeaderBoard.Clicked += (sender, o)  =>
				{
					if (App.native.ServiceIsConnected() >= 1)
					{
						App.native.ShowLeaderBoard();
					}
					else
					{
						DisplayAlert(Lang.Attantion, Lang.ForViewLeaderboardNeedAuth, "Ок");
					}
				};
				Button LoadMLeaderBoardTry = new Button() { Text = Lang.LeaderboardTry, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				LoadMLeaderBoardTry.Clicked += (sender, o) => 
				{
					if (App.native.ServiceIsConnected() >= 1)
					{
						App.native.ShowLeaderBoardBTry();
					}
					else
					{
						DisplayAlert(Lang.Attantion, Lang.ForViewLeaderboardNeedAuth, "Ок");
					}
				};

				Button LoadMLeaderBoardS = new Button() { Text = Lang.LeaderboardSound, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				LoadMLeaderBoardS.Clicked += (sender, o) => 
				{
					if (App.native.ServiceIsConnected() >= 1)
					{
						App.native.ShowLeaderBoardSound();
					}
					else
					{
						DisplayAlert(Lang.Attantion, Lang.ForViewLeaderboardNeedAuth, "Ок");
					}
				};
				Button LoadMLeaderBoardSAttempt = new Button() { Text = Lang.LeaderboardSoundTry, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				LoadMLeaderBoardSAttempt.Clicked += (sender, o) => 
				{
					if (App.native.ServiceIsConnected() >= 1)
					{
						App.native.ShowLeaderBoardSoundAttempt();
					}
					else
					{
						DisplayAlert(Lang.Attantion, Lang.ForViewLeaderboardNeedAuth, "Ок");
					}
				};
				LoadMLeaderBoardPro = new Button() { Text = Lang.LeaderboardPro, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons };
				LoadMLeaderBoardPro.Clicked += (sender, o) =>
				{
					// Premium is checked before the connection, so a non-premium user always gets
					// the premium message.
					if (!App.PremiumAcc)
					{
						DisplayAlert(Lang.Attantion, Lang.ThisFunctionOnlyInPremium, "Ок");
						return;
					}
					if (App.native.ServiceIsConnected() >= 1)
					{
						App.native.ShowLeaderBoardPro();
					}
					else
					{
						DisplayAlert(Lang.Attantion, Lang.ForViewLeaderboardProNeedAuth, "Ок");
					}
				};
				
				Button BtnAchievementsView = new Button() { Text = Lang.Achievements, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons, HorizontalOptions = LayoutOptions.CenterAndExpand};
				BtnAchievementsView.Clicked += (sender, o) => 
				{
					if (App.native.ServiceIsConnected() >= 1)
					{
						App.native.LoadAwards();
					}
					else
					{
						DisplayAlert(Lang.Attantion, Lang.ForViewAchievementsNeedAuth, "Ок");
					}
				};

				Image AwardView = new Image() { Aspect = Aspect.AspectFit, HeightRequest = 80 };
				AwardView.Source = ImageSource.FromResource(App.Image_AwardsToOnline);
	
				// Only on iOS, tapping the award image opens the player view when connected; the
				// null check and empty catch keep a tap from throwing.
				if (Device.OS == TargetPlatform.iOS)
				{
					TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
					tapGestureRecognizer.Tapped += (s, e) =>
					{
						try
						{
							if (App.native != null)
							{
								if (App.native.ServiceIsConnected() >= 1)
								{
									App.native.ShowPlayer();
								}
							}
						}
						catch
						{
						}
					};
					AwardView.GestureRecognizers.Add(tapGestureRecognizer);
				}

			StackLayout main = new StackLayout();
				// Controls are added in display order, with the Apple name above the Google name
				// on iOS.
				if (Device.OS == TargetPlatform.iOS)
				{
					main.Children.Add(AppleAcName);
				}
				main.Children.Add(GoogleAcName);
				if (Device.OS == TargetPlatform.iOS)
				{
					// On iOS the Google name starts hidden and is shown only once UpdateServiceState finds
					// Google connected.
					GoogleAcName.IsVisible = false;
					main.Children.Add(ConnectToServiceApple);
				}
				main.Children.Add(ConnectToService);
				main.Children.Add(SettingsService);
				// ChangeSettingsView is created only on iOS; elsewhere the field stays unassigned,
				// and the non-iOS branch of UpdateServiceState never touches it.
				if (Device.OS == TargetPlatform.iOS)
				{
					ChangeSettingsView = new Label()
					{
						Text = Lang.ChangeViewSettings,
						TextColor = Styles.colorTextControls,
						FontAttributes = FontAttributes.Italic,
						VerticalOptions = LayoutOptions.Start
					};
					var tapGestureRecognizer = new TapGestureRecognizer();
					tapGestureRecognizer.Tapped += (s, e) =>
					{
						try
						{
							App.native.OpenGooglePlusSettings();
						}
						catch
						{
						}
					};
					ChangeSettingsView.GestureRecognizers.Add(tapGestureRecognizer);
					// The label starts hidden. UpdateServiceState shows it only while Google is connected.
					ChangeSettingsView.IsVisible = false;
					main.Children.Add(ChangeSettingsView);

				}
				main.Children.Add(AwardView);
				main.Children.Add(BtnAchievementsView);
				main.Children.Add(LoadMLeaderBoard);
				main.Children.Add(LoadMLeaderBoardTry);
				main.Children.Add(LoadMLeaderBoardS);
				main.Children.Add(LoadMLeaderBoardSAttempt);
				main.Children.Add(LoadMLeaderBoardPro);
                // This must run after LoadMLeaderBoardPro, the account buttons and labels and, on
                // iOS, ChangeSettingsView are created, because UpdateServiceState sets their visibility and
                // text from the current connection state.
                UpdateServiceState();



				
				// On iOS the page gets 20 units of top padding and a back button that pops this
				// modal page; other platforms get a small uniform padding and no back button.
				if (Device.OS == TargetPlatform.iOS)
			{
					Padding = new Thickness(0, 20, 0, 0);
					Button BtBack = new Button() { Text = "←"+Lang.Back, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand };
					BtBack.Clicked += async (sender, o) =>
					{
						await App.StartPage.Navigation.PopModalAsync();
					};
				main.Children.Add(BtBack);
			}
			else
			{
				Padding = new Thickness(4, 2);
					}
				// The stack is wrapped in a ScrollView, which adds 7 units of vertical padding.
				ScrollView scroll = new ScrollView
				{
					Content = main,
					Padding = new Thickness(0, 7)
				};
			Content = scroll;
			}
			catch
			{
			}
		}

		
	}
}
