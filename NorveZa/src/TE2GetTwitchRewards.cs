/*
 * Loads a local HTML file into a WebView2 control, calls a page function with the account's client
 * id, channel id and auth value, and merges the reward names it gets back into the exec settings.
 * A JsToCs object is registered with the page as "class", and its RecieveList forwards an array to
 * AssignRewardsList, which adds the missing keys and closes the form. Load starts WebView2
 * initialization without awaiting it, so the registration and the script call are made in
 * NavigationCompleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorveZa
{
    public partial class TE2GetTwitchRewards : Form
    {
        TwitchRewardsSettings.TwitchExecSettingsInfo tesi;
        TwitchAccount.TwitchAccountInfo tai;
        JsToCs CsReciever;
        string filename;

        public TE2GetTwitchRewards(string fname, TwitchRewardsSettings.TwitchExecSettingsInfo tesi2, TwitchAccount.TwitchAccountInfo tai2)
        {
            tesi = tesi2;
            tai = tai2;
            filename = fname;
            CsReciever = new JsToCs(this);

            InitializeComponent();
        }

        private void TE2GetTwitchRewards_Load(object sender, EventArgs e)
        {
            Text = T._("check Twitch Reward List");
            InitializeWebView2();

            try
            {
                var fi = new FileInfo(filename);
                // FileInfo turns a relative name into the absolute path that Uri needs. A bad name
                // is reported in a message box, and the page stays empty.
                te2gtrWV2.Source = new Uri(fi.FullName);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex.Message}: {filename}");
            }

        }

        private async void InitializeWebView2()
        {
            try
            {
                await te2gtrWV2.EnsureCoreWebView2Async(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void TE2GetTwitchRewards_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void Te2gtrWV2_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                // This runs after every completed navigation, whether or not it succeeded, so the
                // registration and the script call repeat each time.
                if (te2gtrWV2.CoreWebView2 != null)
                {
                    te2gtrWV2.CoreWebView2.AddHostObjectToScript("class", CsReciever);
                    GetRewardsList();
                }
                else
                {
                    MessageBox.Show("CoreWebView2==null");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public async void GetRewardsList()
        {
            // Each value is wrapped in double quotes and passed as a string argument to the page
            // function getRewardsListJS.
            var js = "getRewardsListJS(\"" + tai.tdata.clientId + "\", \"" + tai.tdata.channelId + "\", \"" + tai.tdata.twitchAuth + "\")";
            await te2gtrWV2.ExecuteScriptAsync(js);
        }
        public void AssignRewardsList(object[] rewards)
        {
            int i;
            for (i = 0; i < rewards.Length; i++)
            {
                var rewardStr = rewards[i].ToString();
                // Known keys keep their existing lines, and new ones get an empty list. Example:
                // three rewards with one already present adds two keys, but the message reports 3,
                // because i counts every element.
                if (!tesi.HasRewardKey(rewardStr))
                {
                    tesi.AddRewardLine(rewardStr, new List<TwitchRewardsSettings.TwitchRewardLine>());
                }
            }
            MessageBox.Show(T._n("get {0} event", "get {0} events", i, i));
            Close();
        }
    }
    /// <summary>
    /// AddHostObjectToScript needs a COM-visible object, and AutoDual exposes RecieveList to the
    /// page script through a generated dual interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class JsToCs
    {
        TE2GetTwitchRewards form;
        public JsToCs(TE2GetTwitchRewards form)
        {
            this.form = form;
        }
        public void RecieveList(object[] rewards)
        {
            form.AssignRewardsList(rewards);
        }
    }
}
