/*
 * Builds a fixed help page in the constructor, and nothing on it changes after construction. It
 * shows a framed table that maps reaction-time ranges to rating texts from Lang and a framed
 * instruction text. Two buttons each open an alert, an underlined label opens a PrivacyPolicyPage
 * modally, and a label shows the version. All of these are stacked vertically inside a scroll
 * view. On iOS the top padding is larger and a back button is added that pops the modal stack of
 * App.StartPage.
 */
using System;
using Xamarin.Forms;
using PlayMarketApp.Pages;

namespace Reaction
{
	public class InfoPage : ContentPage
	{
		public InfoPage()
		{
			BackgroundColor = Color.White;
			// Default padding for all platforms; the iOS branch below replaces it with a larger
			// top inset.
			Padding = new Thickness(5, 2);

			Label labelClassifyRes = new Label();
			FormattedString txtClassifyRes = new FormattedString();

			// Heading span; the two line breaks leave an empty line between the heading and the
			// first range row.
			txtClassifyRes.Spans.Add(new Span { Text = Lang.ClassifyRes + Environment.NewLine + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 15 });

			// Rows run from slowest to fastest, and neighbouring rows share an endpoint (0.400
			// ends the second row and starts the third). These spans only display text and do not
			// classify any result.
			txtClassifyRes.Spans.Add(new Span { Text = "> 0.500 : " + Lang.ResInfoVerySlow + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.400 - 0.500 : " + Lang.ResInfoSlow + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.350 - 0.400 : " + Lang.ResInfoNotFast + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.250 - 0.350 : " + Lang.ResInfoNorm + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.230 - 0.250 : " + Lang.ResInfoNotBad + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.215 - 0.230 : " + Lang.ResInfoFast + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.200 - 0.215 : " + Lang.ResInfoVeryFast + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.175 - 0.200 : " + Lang.ResInfoFulminantly + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "0.150 - 0.175 : " + Lang.ResInfoIdeally + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });
			txtClassifyRes.Spans.Add(new Span { Text = "< 0.150 : " + Lang.ResInfoVergeOfPossible + "." + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 14 });

			// The label itself sets no colour or size, so each span has to carry its own black
			// colour, bold weight and font size.
			labelClassifyRes.FormattedText = txtClassifyRes;

			Label labelInstruction = new Label { TextColor = Color.Black, FontSize = 14 };
			FormattedString txtInstruction = new FormattedString();

			// Same heading style as the ranges table: 15pt bold followed by a blank line, then the
			// body text in a plain 14pt span.
			txtInstruction.Spans.Add(new Span { Text = Lang.Insturction + Environment.NewLine + Environment.NewLine, ForegroundColor = Color.Black, FontAttributes = FontAttributes.Bold, FontSize = 15 });
			txtInstruction.Spans.Add(new Span { Text = Lang.InsturctionTxt, ForegroundColor = Color.Black, FontSize = 14 });
			labelInstruction.FormattedText = txtInstruction;

			// A padding of 1 keeps the label text close to the black outline set below; the same
			// settings are repeated for the instruction frame.
			Frame frameReaction = new Frame() { Content = labelClassifyRes, Padding = new Thickness(1) };
			frameReaction.VerticalOptions = LayoutOptions.End;
			frameReaction.HorizontalOptions = LayoutOptions.FillAndExpand;
			frameReaction.OutlineColor = Color.Black;

			Frame frameInstruction = new Frame() { Content = labelInstruction, Padding = new Thickness(1) };
			frameInstruction.VerticalOptions = LayoutOptions.End;
			frameInstruction.HorizontalOptions = LayoutOptions.FillAndExpand;
			frameInstruction.OutlineColor = Color.Black;

			Button btnMore = new Button()
			{
				Text = Lang.More,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			// Shows a one-button alert with Lang texts; the returned task is not awaited, so the
			// handler returns at once.
			btnMore.Clicked += (sender, e) => this.DisplayAlert(Lang.RateReactionAthletes, Lang.RateReactionAthletesTxt, "Ок");

			Button btnSoundMode = new Button() { Text = Lang.SoundMode + " " + Lang.Info, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons, HorizontalOptions = LayoutOptions.CenterAndExpand };
			btnSoundMode.Clicked += (sender, e) => this.DisplayAlert(Lang.Info, Lang.SoundModeIsLower100, "Ок");

			// Produces text such as "v" + App.appVersion + " Plus", centred in small 11pt type.
			Label lblVersion = new Label() { Text = "v" + App.appVersion + " Plus", TextColor = Color.Black, FontSize = 11, HorizontalOptions = LayoutOptions.Center };

			var tapGestureRecognizerPrivateSetting = new TapGestureRecognizer();
			// Each tap creates a new PrivacyPolicyPage with the argument true and pushes it
			// modally. The null-conditional call skips the push when Navigation is null.
			// Exceptions thrown before the push returns are discarded, and the returned task is
			// not awaited.
			tapGestureRecognizerPrivateSetting.Tapped += (e, o) =>
			{
				try
				{
					if (this != null)
						Navigation?.PushModalAsync(new PrivacyPolicyPage(true));
				}
				catch { }
			};
			Label lblPrivacyPolicy = new Label()
			{
				GestureRecognizers = { tapGestureRecognizerPrivateSetting },
				Margin = new Thickness(5),
				Padding = new Thickness(5),
				Text = Lang.PrivacyPolicy,
				TextDecorations = TextDecorations.Underline
			};

			// Children are added in display order, top to bottom: ranges frame, instruction frame,
			// the two buttons, the privacy label and then the version.
			StackLayout stackLayout = new StackLayout();
			stackLayout.Children.Add(frameReaction);
			stackLayout.Children.Add(frameInstruction);
			stackLayout.Children.Add(btnMore);
			stackLayout.Children.Add(btnSoundMode);
			stackLayout.Children.Add(lblPrivacyPolicy);
			stackLayout.Children.Add(lblVersion);
			
			if (Device.OS == TargetPlatform.iOS)
			{
				// Only the top inset changes on iOS, from 2 to 22; left, right and bottom stay as
				// set at the start.
				Padding = new Thickness(5, 22, 5, 2);

				Button btnBack = new Button()
				{
					Text = "←" + Lang.Back,
					TextColor = Color.White,
					BackgroundColor = App.Color_BackroundButtons,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.EndAndExpand,
				};
				// Pops the top modal page from App.StartPage's navigation stack rather than from
				// this page's own Navigation property.
				btnBack.Clicked += async (sender2, o2) =>
				{
					await App.StartPage.Navigation.PopModalAsync();
				};
				// Added last, and its EndAndExpand vertical option lets it take the remaining
				// space at the bottom of the stack.
				stackLayout.Children.Add(btnBack);
			}

			Title = Lang.Help;
			// The scroll view lets the long texts scroll when they don't fit, and adds 7 units of
			// padding above and below.
			ScrollView scrollView = new ScrollView() { Content = stackLayout, Padding = new Thickness(0, 7) };
			Content = scrollView;
		}
	}
}
