/*
 * Gets a Twitch OAuth token for the account held in tai and saves it to twitchAuthFile. Once an ID
 * is entered, the ID button loads the authorize page in the embedded WebView2. After each finished
 * navigation the current address is parsed for an access token. When one is found it fills the
 * token box, is saved, and the form closes. A token can also be pasted by hand and saved with the
 * token button.
 */
using System;
using System.Windows.Forms;
using TwitchAccount;
using Microsoft.Web.WebView2.Core;

namespace NorveZa
{
	public partial class TE2TwitchAuth : Form
	{
		/// <summary>
		/// Holds the shared account data: the auth URL reads tdata.clientId, and TAOAuthSave writes
		/// tdata.channelId and tdata.twitchAuth.
		/// </summary>
		TwitchAccount.TwitchAccountInfo tai;
		string twitchAuthFile = "";
		private const string TGEN_URL = "https://twitchapps.com/tokengen/";
		private const string TWITCH_AUTH_URL = "https://id.twitch.tv/oauth2/authorize";
		/// <summary>
		/// Scopes are separated by spaces and are escaped when put into the URL, so each space
		/// becomes %20.
		/// </summary>
		private const string TAUTH_SCOPE = "channel:manage:redemptions channel:read:redemptions user:read:email chat:edit chat:read channel:moderate";
		public TE2TwitchAuth(TwitchAccount.TwitchAccountInfo tai, string filename)
		{
			this.tai = tai;
			twitchAuthFile = filename;
			InitializeComponent();
			// This runs after InitializeComponent because the text box only exists from then on; a
			// null or empty stored ID leaves the box blank.
			if (tai.tdata.channelId != null && tai.tdata.channelId != "")
			{
				try
				{
					this.TATextBoxInputID.Text = tai.tdata.channelId;
				}
				catch (Exception)
				{
				}
			}
		}

		private void TE2TwitchAuth_Load(object sender, EventArgs e)
		{
			this.Text = T._("Twitch Auther");
			SetInputIdField();
			SetInputOAuthField();
			InitializeWebView2();
		}

		/// <summary>
		/// CoreWebView2 stays null until this await finishes; any failure is only shown in a
		/// message box.
		/// </summary>
		async void InitializeWebView2()
		{
			try
			{
				await TAWV2.EnsureCoreWebView2Async(null);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		private void SetInputIdField()
		{
			this.TALabelInputID.Text = T._("your Twitch ID: ");
			this.TAButtonInputID.Text = T._("auth Twitch");
		}

		private void SetInputOAuthField()
		{
			this.TALabelOAuthToken.Text = T._("oauth token: ");
			this.TAButtonOAuthToken.Text = T._("set token");
			this.TALabelAdditional.Text = T._("If there is no dialog to fill the oauth token while that is displayed, please copy and paste the token to the field manually. ");
		}

		private void TAButtonInputID_Click(object sender, EventArgs e)
		{
			// An empty ID field does nothing; the ID text only gates navigation, because the URL
			// is built from clientId.
			if (this.TATextBoxInputID.Text != "")
			{
				// The sign-in lands on TGEN_URL, the page SearchAccessKey recognises.
				var uri = new Uri(TWITCH_AUTH_URL + "?response_type=token&client_id=" + tai.tdata.clientId + "&redirect_uri=" + TGEN_URL + "&scope=" + Uri.EscapeDataString(TAUTH_SCOPE));
				TAWV2.Source = uri;
			}
		}

		private void TAButtonOAuthToken_Click(object sender, EventArgs e)
		{
			this.TAOAuthSave();
		}

		/// <summary>
		/// Called both by the token button and automatically after a token is captured.
		/// </summary>
		private void TAOAuthSave()
		{
			tai.tdata.channelId = this.TATextBoxInputID.Text;
			tai.tdata.twitchAuth = this.TATextBoxOAuthToken.Text;
			tai.Save(twitchAuthFile);
			MessageBox.Show(T._("OAuth token saved."));
		}

		private void TAWV2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			try
			{
				if (this.TAWV2.CoreWebView2 != null)
				{
					// Source is the address after any redirect; SearchAccessKey returns "" for
					// every page that is not the token page.
					string token = SearchAccessKey(TAWV2.Source.ToString());
					if (token != "")
					{
						TATextBoxOAuthToken.Text = token;
						MessageBox.Show(T._("getting token is completed."));
						TAOAuthSave();
						Close();
					}
				}
				else
				{
					MessageBox.Show("CoreWebView2==null");
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		/// <summary>
		/// For TGEN_URL + "#access_token=abc&amp;scope=x", the part before '#' matches TGEN_URL
		/// ignoring case, the fragment splits into "access_token=abc" and "scope=x", and "abc" is
		/// returned.
		/// </summary>
		private string SearchAccessKey(string url)
		{
			string[] urlAndFragment = url.Split('#');
			if (urlAndFragment[0].ToLower() == TGEN_URL.ToLower() && urlAndFragment.Length > 1)
			{
				string[] parameters = urlAndFragment[1].Split('&');
				foreach (string parameter in parameters)
				{
					string[] nameAndValue = parameter.Split('=');
					if (nameAndValue[0] == "access_token") return nameAndValue[1];
				}
			}
			return "";
		}

		private void TE2TwitchAuth_FormClosing(object sender, FormClosingEventArgs e)
		{
			TAWV2.Dispose();//disposeしておかないと、2回目からでるときに例外が出て終わる
		}
	}
}
