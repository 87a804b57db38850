/*
 * Statistics settings tab with two buttons. One pushes a new TopsPage modally, and the other
 * pushes the shared App.statisticPageOnline page after refreshing its service state. On iOS a back
 * button and a larger top inset are added.
 */
using System;
using Xamarin.Forms;

namespace Reaction
{
	public class SettingsStatistics : ContentPage
	{
		public SettingsStatistics()
		{
			BackgroundColor = Color.White;

			Button btnLocalStats = new Button()
			{
				Text = Lang.LocalStatistic,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons
			};
			btnLocalStats.Clicked += async (sender, o) =>
			{
				// A fresh TopsPage is created on every click.
				await Navigation.PushModalAsync(new TopsPage());
			};

			Button btnServer = new Button()
			{
				Text = Lang.OnlineStatistic,
				TextColor = Color.White,
				BackgroundColor = App.Color_BackroundButtons
			};
			btnServer.Clicked += (sender, o) =>
			{
				try
				{
					// The same page instance is reused on every click, and its service state is
					// refreshed before it is shown.
					App.statisticPageOnline.UpdateServiceState();

					App.FromSettings = true;
					Navigation.PushModalAsync(App.statisticPageOnline);

					// PushModalAsync is not awaited, so this check runs right after the push
					// starts. On non-iOS platforms, a ServiceIsConnected value below 1 triggers
					// ConnectGames. Any exception in this handler is discarded.
					if (App.native.ServiceIsConnected() < 1 && Device.OS != TargetPlatform.iOS)
						App.native.ConnectGames();
				}
				catch { }
			};

			var stackLayout = new StackLayout();
			Image img = new Image() { Source = ImageSource.FromResource(App.Image_Stats1), Aspect = Aspect.AspectFit, HeightRequest = 60 };

			stackLayout.Children.Add(img);
			stackLayout.Children.Add(btnLocalStats);
			stackLayout.Children.Add(btnServer);
			if (Device.OS == TargetPlatform.iOS)
			{
				// Top inset of 20 on iOS; other platforms get (5, 2) in the else branch instead.
				Padding = new Thickness(0, 20, 0, 0);

				Button btnBack = new Button()
				{
					Text = "←" + Lang.Back,
					TextColor = Color.White,
					BackgroundColor = App.Color_BackroundButtons,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.EndAndExpand,
				};
				btnBack.Clicked += async (sender2, o2) =>
				{
					await App.StartPage.Navigation.PopModalAsync();
				};
				stackLayout.Children.Add(btnBack);
			}
			else
				Padding = new Thickness(5, 2);

			Title = Lang.Statistic;
			var scrollView = new ScrollView() { Content = stackLayout, Padding = new Thickness(0, 7) };
			Content = scrollView;
		}
	}
}
