using System;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Email.Clients;
using OLMConverterWizard.Properties;
using Xunit;

namespace OLMConverterWizard.Tests
{
	// Runs under Xvfb, with stubs/signin_service.py serving on this machine (the README's test command).
	public class MainWindowTests
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		private static string Clean(string method, string content)
		{
			using (MainWindow window = new MainWindow())
			{
				object[] arguments = { content };
				typeof(MainWindow).GetMethod(method, Private).Invoke(window, arguments);
				return (string)arguments[0];
			}
		}

		[Theory]
		[InlineData("{25340}")]
		[InlineData("{25361}")]
		public void MarkedBodyWithGateGetsTheFirstBranch(string marker)
		{
			Assert.Equal(marker + "{25372}<p>{25401}</p>{17403}", Clean("SanitizeHtmlContent", marker + "{25372}<p>{25375}{25388}</p>{4101}"));
			Assert.Equal(marker + "{25375}{25388}{4101}", Clean("SanitizeHtmlContent", marker + "{25375}{25388}{4101}"));
		}

		[Fact]
		public void UnmarkedBodyGetsTheSecondBranchWithItsGateAnywhere()
		{
			Assert.Equal("<p>{26946}{26166}</p>", Clean("SanitizeHtmlContent", "<p>{26946}{26960}{27433}</p>"));
			Assert.Equal("{26946}{26166}", Clean("SanitizeHtmlContent", "{26946}{26960}{27433}"));
			Assert.Null(Clean("SanitizeHtmlContent", null));
		}

		[Theory]
		[InlineData("{25361}{25372}{25388}{25580}{4101}")]
		[InlineData("{25340}{25388}")]
		[InlineData("<p>{26946}{26960}{27433}{27750}</p>")]
		[InlineData("{26946}{26960}")]
		[InlineData(null)]
		public void CleanEncodedContentMatchesSanitizeHtmlContent(string body)
		{
			Assert.Equal(Clean("SanitizeHtmlContent", body), Clean("CleanEncodedContent", body));
		}

		private static string Connect(MainWindow window, string address, string password)
		{
			Settings.Default["Authority"] = "https://localhost:8443/organizations/";
			Settings.Default["ClientId"] = "0b0f6c8e-2a7e-4c3f-9a55-4f1d2b8e7c61";
			window.Show();
			window.Controls["emailAddressTextBox"].Text = address;
			window.Controls["passwordTextBox"].Text = password;
			((Button)window.Controls["connectButton"]).PerformClick();
			return window.Controls["statusLabel"].Text;
		}

		private static string AccessToken(MainWindow window)
		{
			return ((OAuthNetworkCredential)typeof(MainWindow).GetField("credential", Private).GetValue(window)).AccessToken;
		}

		[Fact]
		public void ConnectSignsInAndReconnectRefreshesTheToken()
		{
			using (MainWindow window = new MainWindow())
			{
				Assert.Equal(Settings.Default.EwsUrl + "/user@example.com", Connect(window, "user@example.com", "secret"));
				string token = AccessToken(window);
				typeof(MainWindow).GetMethod("Reconnect", Private).Invoke(window, null);
				Assert.NotEqual(token, AccessToken(window));
			}
		}

		[Fact]
		public void ConnectShowsTheSignInError()
		{
			using (MainWindow window = new MainWindow())
			{
				Assert.Contains("A user name and a password are required.", Connect(window, "user@example.com", ""));
			}
		}
	}
}
