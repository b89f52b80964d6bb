/*
 * Builds the main window's menu, then reads the relay port, the Twitch account and the trigger
 * settings from the working folder. It starts the loopback relay on the stored port, writes that
 * port into the overlay's script file and connects a client to the relay. The settings objects are
 * created once and handed to the dialogs that edit them, so their edits land in the same instances
 * that the menu handlers save. Any port change goes through ChangePort, which keeps the saved
 * port, the script file, the relay and the client on one number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TwitchAccount;
using TwitchRewardsSettings;
using WebSocketSharp;

namespace NorveZa
{
    public class NameWithTwitchId
    {
        public string Name;
        public string TwitchId;

        public NameWithTwitchId(string name, string twitchId)
        {
            Name = name;
            TwitchId = twitchId;
        }
    }

    /// <summary>
    /// The main window. It loads the settings from the working folder, runs the loopback relay
    /// and the client that the chat event list sends through, and opens the other forms.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// These paths are relative to the working folder, so starting the program from another
        /// folder reads and writes the files there. The rewards page is instead resolved against
        /// the program folder.
        /// </summary>
        private const string twitchAccountFile = "./twitchaccount.xml";
        private const string webSocketJsPortFile = "./websocketport.js";
        private const string twitchRewardsPage = "twitchrewards.html";

        internal WSSettingsInfo wssi = new WSSettingsInfo();
        internal TwitchAccountInfo tai = new TwitchAccountInfo();
        internal TwitchExecSettingsInfo tesi = new TwitchExecSettingsInfo();
        internal WSServer wss;
        internal WebSocket ws;

        public Form1()
        {
            var menu = new MenuStrip();
            menu.Items.Add(T._("Chat event list"), null, MenuChatEventList_Click);
            menu.Items.Add(T._("Default cooltimes"), null, MenuDefaultCoolTime_Click);
            menu.Items.Add(T._("WebSocket port"), null, MenuWebSocketPort_Click);
            menu.Items.Add(T._("Twitch auth"), null, MenuTwitchAuth_Click);
            menu.Items.Add(T._("Twitch rewards"), null, MenuTwitchRewards_Click);
            Controls.Add(menu);
            MainMenuStrip = menu;
            ClientSize = new Size(760, 120);
            Text = "NorveZa";
            FormClosed += Form1_FormClosed;

            // The port has to be loaded before the relay is built from it. When there is no
            // account file, tai keeps its defaults.
            wssi.Load();
            if (File.Exists(twitchAccountFile))
                tai.Load(twitchAccountFile);
            tesi.Load();

            wss = new WSServer(wssi.Port);
            wssi.WriteWebSocketJsPort(webSocketJsPortFile);
            ConnectWebSocket();
        }

        private void ConnectWebSocket()
        {
            // The old client is closed before the field is overwritten, so the previous connection
            // is not left open.
            if (ws != null)
                ws.Close();
            ws = new WebSocket("ws://localhost:" + wssi.Port.ToString() + "/");
            ws.Connect();
        }

        /// <summary>
        /// Saves the new port, rewrites the overlay's port file and moves the relay and the client
        /// to it.
        /// </summary>
        private void ChangePort(int port)
        {
            // The client reconnects last, after the relay has been given the new port, because the
            // client's address is built from wssi.Port.
            wssi.Port = port;
            wssi.Save();
            wssi.WriteWebSocketJsPort(webSocketJsPortFile);
            wss.StartServer(port);
            ConnectWebSocket();
        }

        /// <summary>
        /// Fills the name placeholders: {name} with the user's name and {id} with the Twitch id.
        /// </summary>
        public string TwitchChatWaitList_ReplaceName(string text, NameWithTwitchId user)
        {
            // For example, "hi {name} ({id})" with name viewer1 and id 42 becomes "hi viewer1
            // ({id})" after the first Replace and "hi viewer1 (42)" after the second.
            return text.Replace("{name}", user.Name).Replace("{id}", user.TwitchId);
        }

        /// <summary>
        /// Appends the line to the list that is sent to the overlay.
        /// </summary>
        public void TwitchLine_AddList(List<TwitchExecLine> tels, TwitchExecLine line, TRTrigger tr, string input, string chatText, NameWithTwitchId user)
        {
            tels.Add(line);
        }

        private void MenuChatEventList_Click(object sender, EventArgs e)
        {
            // The viewer gets the client that is current when it opens. ShowDialog is modal, so
            // the port menu cannot replace that client while the viewer is open.
            using (var f = new TE2ChatEventListViewer(tesi, ws, this))
            {
                f.ShowDialog(this);
            }
        }

        private void MenuDefaultCoolTime_Click(object sender, EventArgs e)
        {
            using (var f = new TE2DefaultCoolTimeSettingsForm(tesi.DefaultGlobalCoolTime, tesi.DefaultUserCoolTime))
            {
                f.ShowDialog(this);
                // A cancelled dialog leaves both default cool times and the settings file
                // untouched.
                if (!f.Canceled)
                {
                    tesi.DefaultGlobalCoolTime = f.GlobalCT;
                    tesi.DefaultUserCoolTime = f.UserCT;
                    tesi.Save();
                }
            }
        }

        private void MenuWebSocketPort_Click(object sender, EventArgs e)
        {
            using (var f = new WebsocketPort(wssi.Port))
            {
                f.ShowDialog(this);
                // The port changes only when the dialog is confirmed, so cancelling keeps the
                // relay and the client where they are.
                if (!f.canceled)
                    ChangePort(f.PortNumber);
            }
        }

        private void MenuTwitchAuth_Click(object sender, EventArgs e)
        {
            using (var f = new TE2TwitchAuth(tai, twitchAccountFile))
            {
                f.ShowDialog(this);
            }
        }

        private void MenuTwitchRewards_Click(object sender, EventArgs e)
        {
            var page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, twitchRewardsPage);
            using (var f = new TE2GetTwitchRewards(page, tesi, tai))
            {
                f.ShowDialog(this);
            }
            // The settings are saved however the dialog closed, because the dialog was given tesi
            // itself and may have changed it.
            tesi.Save();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The client is closed before the relay stops.
            ws.Close();
            wss.StopServer();
        }
    }
}
