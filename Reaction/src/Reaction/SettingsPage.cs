/*
 * Builds a purchase page with three framed offers (premium account, ad removal and a user limit
 * raise), each made of a button, a description label and an image. Each button calls
 * App.native.ByeProduct with its own product number and passes the returned code to
 * DisplayRetCode, which picks an alert and decides whether to clear App.InProgress.
 * UpdateViewAfterChangeSettings reads App's purchase flags and hides bought offers through the
 * static controls the constructor creates; called before that, it throws and the empty catch
 * swallows the exception. On iOS only the premium offer is shown, with a restore note and a back
 * button.
 */
using System;
using Xamarin.Forms;


namespace Reaction
{
	public class SettingsPage : ContentPage
	{
		/// <summary>
		/// Static fields, so building a second SettingsPage replaces these references and later
		/// updates reach only the newest page's controls.
		/// </summary>
		public static Button DisableAd, FullUsers, Premium;
		public static Label txtDisableAd, txtfullusers, txtPremium;
		public void UpdateViewAfterChangeSettings()
		{
			try
			{
				// A premium account covers all three offers, so every button is hidden and every
				// label shows the bought text whatever the separate flags say.
				if (App.PremiumAcc)
				{
					if (DisableAd.IsVisible == true)
					{
						DisableAd.IsVisible = false;
					}
					if (FullUsers.IsVisible == true)
					{
						FullUsers.IsVisible = false;
					}
					if (Premium.IsVisible == true)
					{
						Premium.IsVisible = false;
					}

					txtDisableAd.Text = Lang.AdOff;
					txtfullusers.Text = Lang.LimitExtandTo100;
					txtPremium.Text = Lang.YouArePremium;
				}
				else
				{
					// Without premium, each bought option is handled on its own and the premium
					// offer stays untouched; unbought options are left as they are, so no hidden
					// button is shown again here.
					if (App.DisableAd == true)
					{
						if (DisableAd.IsVisible == true)
						{
							DisableAd.IsVisible = false;
						}
						txtDisableAd.Text = Lang.AdOff;
							
					}
					if (App.Users100 == true)
					{
						if (FullUsers.IsVisible == true)
						{
							FullUsers.IsVisible = false;
						}
						txtfullusers.Text = Lang.LimitExtandTo100;
					}
				}
			}
			catch { }
		}
		/// <summary>
		/// Code 1 shows no alert and leaves App.InProgress as it is; 0 and any unknown code, such
		/// as 5, fall to the error alert, and 2 to 4 show attention alerts with their own messages.
		/// </summary>
		public void DisplayRetCode(int RetCode)
		{
			try
			{
				switch (RetCode)
				{
					case 0:
						{
							DisplayAlert(Lang.Error, Lang.ErrorPay1, "Ок");
						}
						break;
					case 1:
						{

						}
						break;
					case 2:
						{
							DisplayAlert(Lang.Attantion, Lang.ErrorPay2, "Ок");
						}
						break;
					case 3:
						{
							DisplayAlert(Lang.Attantion, Lang.ErrorPay3, "Ок");
						}
						break;
					case 4:
						{
							DisplayAlert(Lang.Attantion, Lang.ErrorPay4, "Ок");
						}
						break;
					default:
                        DisplayAlert(Lang.Error, Lang.ErrorPay1, "Ок");
                        break;
				}
				if (RetCode != 1)
				{
					App.InProgress = false;
				}
	
			}
			catch
			{ }
		}
		public SettingsPage()
		{
			txtDisableAd = new Label
			{
				TextColor = Color.Black,
				Text = Lang.AdOff_DESC,
			};
			txtfullusers = new Label
			{
				TextColor = Color.Black,
				Text = Lang.LimitExtand_DESC,
			};
			txtPremium = new Label
			{
				TextColor = Color.Black,
				Text = Lang.GetPremiumAcc_DESC,
			};

			DisableAd = new Button
			{
				Text = Lang.DoAddOff,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons,
			};
			FullUsers = new Button
			{
				Text = Lang.DoExtendTo100Users,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons,
			};
			Premium = new Button
			{
				Text = Lang.GetPremiumAcc,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons,
			};



			// One image source is shared by im2 and im3; im1 uses a different resource and goes in
			// the premium frame.
			var premiumSource = ImageSource.FromResource(App.Image_Premium3);
			Image im1 = new Image
			{
				Aspect = Aspect.AspectFit,
				Source = ImageSource.FromResource(App.Image_Premium2),
				HeightRequest = 85,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			Image im2 = new Image
			{
				Aspect = Aspect.AspectFit,
				Source = premiumSource,
				HeightRequest = 65
			};
			Image im3 = new Image
			{
				Aspect = Aspect.AspectFit,
				Source = premiumSource,
				HeightRequest = 65
			};


			StackLayout stack1 = new StackLayout() { };
			StackLayout stack2 = new StackLayout() { };
			StackLayout stack3 = new StackLayout() { };

			
			// The number passed to ByeProduct selects the product: 3 for the user limit, 2 for ad
			// removal and 1 for premium.
			FullUsers.Clicked += (sender, o) =>
			{
				try
				{
                    var ret = App.native.ByeProduct(3);
                    DisplayRetCode(ret);
				}
				catch { }
			};

			DisableAd.Clicked += (sender, o) =>
			{
				try
				{
                    var ret = App.native.ByeProduct(2);
				    DisplayRetCode(ret);
				}
				catch { }
			};
			   
			Premium.Clicked += (sender, o) =>
			{
				try
				{
				    var ret = App.native.ByeProduct(1);
				    DisplayRetCode(ret);
				}
				catch { }
			};


			stack1.Children.Add(DisableAd);
			stack1.Children.Add(txtDisableAd);
			stack1.Children.Add(im2);

			stack2.Children.Add(FullUsers);
			stack2.Children.Add(txtfullusers);
			stack2.Children.Add(im3);

			stack3.Children.Add(Premium);
			stack3.Children.Add(txtPremium);
			stack3.Children.Add(im1);



			Frame fr1 = new Frame();
			fr1.Content = stack1;
			fr1.OutlineColor = Color.Black;
			Frame fr2 = new Frame();
			fr2.Content = stack2;
			fr2.OutlineColor = Color.Black;
			Frame fr3 = new Frame();
			fr3.Content = stack3;
			fr3.OutlineColor = Color.Black;

			StackLayout ss = new StackLayout();
			ss.Children.Add(fr3);
			// On iOS only the premium frame is added, so fr1 and fr2 are built but never shown.
			if (Device.OS != TargetPlatform.iOS)
			{
				ss.Children.Add(fr1);
				ss.Children.Add(fr2);
			}

			ss.Padding = new Thickness(2);
			this.BackgroundColor = Color.White;
			this.Padding = new Thickness(5, 2);
			if (Device.OS == TargetPlatform.iOS)
			{
				// iOS gets 22 units of top padding instead of 2.
				this.Padding = new Thickness(5, 22, 5, 2);

				Label info = new Label
				{
					Text = Lang.RestoreInApp,
					TextColor = Styles.colorTextControls,
					FontAttributes = FontAttributes.Italic,
					VerticalOptions = LayoutOptions.EndAndExpand
				};
				// The note is drawn one point smaller than the label's default size.
				info.FontSize = info.FontSize - 1;
				TapGestureRecognizer tap4 = new TapGestureRecognizer();
				// Tapping the note asks the native side to restore in-app purchases.
				tap4.Tapped += (s, e) =>
				{
					try
					{
						App.native.RestoreInnApp();
                        App.native.RestoreInnApp();
    
                    }
					catch { }
				};
				info.GestureRecognizers.Add(tap4);

				ss.Children.Add(info);

				//кнопка назад
				Button back = new Button
				{
					Text = "←" + Lang.Back,
					TextColor = Color.White,
					BackgroundColor = App.Color_BackroundButtons,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.EndAndExpand
				};
				// Back closes the page by popping the top modal page from App.StartPage's
				// navigation.
				back.Clicked += async(sender2, o2) =>
				{
					await App.StartPage.Navigation.PopModalAsync();
				};

				ss.Children.Add(back);
				//кнопка назад
			}
			this.Title = Lang.PayFunctions;

			var scroll = new ScrollView { Content = ss };
			// Both branches set the same padding of 7 above and below.
			switch (Device.OS)
			{
				case TargetPlatform.Android:
					scroll.Padding = new Thickness(0, 7);
					break;
				default:
					scroll.Padding = new Thickness(0, 7);
					break;
			}
			Content = scroll;
		}

	}
}
