/*
 * Builds a page with a sentence saying that continuing means agreeing to the privacy policy, and
 * an underlined label that opens the policy address in the browser when tapped. When the
 * constructor gets true, an Ok button closes the page from the modal stack. On every appearance,
 * the texts are read again from Lang, and App.native.ConnectGames(true) is called.
 */
using System;

using Xamarin.Forms;
using Reaction;
 
namespace PlayMarketApp.Pages
{
	public class PrivacyPolicyPage : ContentPage
	{
		const string url_to_privacy_policy = "https://privacy.example/";
		readonly Label privacyPolicyLbl;
		readonly Label youAgreeWithThePolicy;
		
		/// <summary>
		/// withCloseBtn adds an Ok button that pops this page.
		/// </summary>
		public PrivacyPolicyPage(bool withCloseBtn)
		{
			// If construction throws partway, the label fields may stay null, and the catch in
			// OnAppearing then swallows the error.
			try
			{
				Title = Lang.PrivacyPolicy;

				TapGestureRecognizer tapCommand = new TapGestureRecognizer();
				tapCommand.Tapped += new EventHandler((o, e) =>
				{
					try
					{
						Device.OpenUri(new Uri(url_to_privacy_policy));
					}
					catch { }
				});

				youAgreeWithThePolicy = new Label() { Text = Lang.ByContinuingYouAgreeWithThePrivacyPolicy, TextColor = Styles.colorTextControls };
				privacyPolicyLbl = new Label() { Text = Lang.PrivacyPolicy, TextColor = Styles.colorTextControls };
				privacyPolicyLbl.TextDecorations = TextDecorations.Underline;
				privacyPolicyLbl.GestureRecognizers.Add(tapCommand);

				StackLayout policyStack = new StackLayout();
				policyStack.Children.Add(youAgreeWithThePolicy);
				policyStack.Children.Add(privacyPolicyLbl);
				ScrollView privacyScroll = new ScrollView() { Content = policyStack };

				Button okBtn = new Button() { Text = Lang.Ok };
				okBtn.Clicked += new EventHandler((o, e) =>
				{
					try
					{
						// Pops the top of the modal stack, so the Ok button is meant for when this
						// page was pushed modally.
						Navigation.PopModalAsync();
					}
					catch { }
				});
				
				//stack panels and their parts
				StackLayout mainStack = new StackLayout();			
				mainStack.Children.Add(privacyScroll);
				
				if (withCloseBtn)
				{
					mainStack.Children.Add(okBtn);
				}

				ScrollView scrollView = new ScrollView() { Content = mainStack };
				// Adds 5 units of padding on the left and right, and none on the top or bottom.
				scrollView.Padding = new Thickness(5, 0);
				Content = scrollView;

				BackgroundColor = Color.Transparent;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Resets both texts each time the page appears, so a language change since construction
		/// shows here.
		/// </summary>
		protected override void OnAppearing()
		{
			try
			{
				base.OnAppearing();

				//Lang texts etc
				privacyPolicyLbl.Text = Lang.PrivacyPolicy;
				youAgreeWithThePolicy.Text = Lang.ByContinuingYouAgreeWithThePrivacyPolicy;
				App.native.ConnectGames(true);
			}
			catch
			{

			}
		}
	}
}
