/*
 * Builds a tabbed settings page from page instances held as static fields on App; on iOS the
 * user-management and info tabs are left out.
 */
using Xamarin.Forms;

namespace Reaction
{
	public class SettingsPageTab : TabbedPage
	{
		public SettingsPageTab()
		{
			BackgroundColor = Color.White;
			Padding = new Thickness(5, 2);

			Children.Add(App.settingsPageGeneral);
			Children.Add(App.settingsPageForTab);

			if (Device.OS != TargetPlatform.iOS)
				Children.Add(App.manageUsersForTab);

			Children.Add(App.settingsStatistics);

			if (Device.OS != TargetPlatform.iOS)
				Children.Add(App.infoPageForTab);
		}
	}
}
