/*
 * Drives the main window as a user would and checks what reaches disk and the WebSocket relay.
 * Each test works in a fresh WorkFolder with a free port saved there and opens Form1, which reads
 * and writes its settings files in that folder. Menus and context menus are clicked through Ui,
 * and the modal dialogs they open are answered in order by Dialogs. Listen connects a
 * WebSocketSharp client and collects what is broadcast to it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TwitchRewardsSettings;
using WebSocketSharp;
using Xunit;

namespace NorveZa.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Returns the client even when Connect fails, so a caller can check ReadyState; messages
        /// other than probes go into received.
        /// </summary>
        private static WebSocket Listen(int port, BlockingCollection<string> received)
        {
            // A unique probe per client, so that with two listeners on one relay, one client's
            // echoed probe never releases the other's wait; every probe, own or foreign, is kept
            // out of received.
            var probe = "listening " + Guid.NewGuid();
            var registered = new ManualResetEventSlim();
            var client = new WebSocket("ws://localhost:" + port + "/");
            client.OnMessage += (s, e) =>
            {
                if (e.Data == probe)
                    registered.Set();
                else if (!e.Data.StartsWith("listening "))
                    received.Add(e.Data);
            };
            client.Connect();
            // The relay adds a client to its sessions just after the handshake; the client's own
            // probe coming back shows that broadcasts reach it.
            if (client.ReadyState == WebSocketState.Open)
            {
                client.Send(probe);
                // Wait gives up after five seconds without throwing, and a client that never
                // registered then shows up as a later TryTake timeout.
                registered.Wait(5000);
            }
            return client;
        }

        /// <summary>
        /// Showing the form is expected to start the relay on the port saved in websocketserver.xml
        /// and to write websocketport.js as exactly one line naming that port; a string sent
        /// through form.ws must then reach the listening client unchanged.
        /// </summary>
        [Fact]
        public void StartRunsTheRelayOnTheSavedPortAndWritesThePortFile()
        {
            using (var work = new WorkFolder())
            {
                var port = work.SaveFreePort();
                using (var form = new Form1())
                {
                    form.Show();
                    Assert.Equal("var internalWebSocketPort = " + port + ";", File.ReadAllText(work.File("websocketport.js")));
                    var received = new BlockingCollection<string>();
                    var client = Listen(port, received);
                    form.ws.Send("ping");
                    Assert.True(received.TryTake(out var message, 5000));
                    Assert.Equal("ping", message);
                    client.Close();
                    form.Close();
                }
            }
        }

        [Fact]
        public void TestThisRewardSendsTheDrawnLinesAsOneJsonArray()
        {
            using (var work = new WorkFolder())
            {
                var port = work.SaveFreePort();
                var image = work.File("a.png");
                // The image has to exist on disk, while missing.mp3 is never created; the expected
                // broadcast keeps the text and image lines and leaves the missing file's line out.
                File.WriteAllBytes(image, new byte[0]);
                var text = new TwitchRewardLine() { TargetFile = "hello {name}" };
                // Set after the initializer, because assigning TargetFile picks the type from the
                // extension, and "hello {name}" has none, which gives NO.
                text.ExecType = TELType.Text;
                var tesi = new TwitchExecSettingsInfo();
                tesi.AddRewardLine(new TRTrigger("reward", "opt"), new List<TwitchRewardLine>()
                {
                    text,
                    new TwitchRewardLine() { TargetFile = image },
                    new TwitchRewardLine() { TargetFile = work.File("missing.mp3") },
                });
                tesi.Save();

                using (var form = new Form1())
                using (var viewer = new TE2ChatEventListViewer(form.tesi, form.ws, form))
                {
                    form.Show();
                    var received = new BlockingCollection<string>();
                    var client = Listen(port, received);
                    var other = new BlockingCollection<string>();
                    var otherClient = Listen(port, other);
                    var tree = Ui.Tree(viewer);
                    // Selects the third-level node under the first branches, which the test takes
                    // as the seeded reward's node.
                    Ui.Click(tree, tree.Nodes[0].Nodes[0].Nodes[0], "Test this reward on OBS");

                    Assert.True(received.TryTake(out var json, 5000));
                    // The whole message must parse as one JSON array; in the sent copy, {name} is
                    // expected to read "test", while the stored line keeps the placeholder.
                    var sent = (List<TwitchExecLine>)new DataContractJsonSerializer(typeof(List<TwitchExecLine>))
                        .ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
                    Assert.Equal(new[] { "hello test", image }, sent.ConvertAll(l => l.TargetFile));
                    Assert.Equal(new List<TELType>() { TELType.Text, TELType.Graphic }, sent.ConvertAll(l => l.ExecType));
                    Assert.Equal("hello {name}", form.tesi.GetTwitchRewardLinesFromKey(new TRTrigger("reward", "opt"))[0].TargetFile);
                    // The second listener must get the same JSON, so the array goes to every
                    // connected client.
                    Assert.True(other.TryTake(out var copy, 5000));
                    Assert.Equal(json, copy);
                    otherClient.Close();
                    client.Close();
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Cancel must leave websocketport.js alone; OK must rewrite it, save the port to
        /// websocketserver.xml, and move the relay, so that the old port no longer accepts
        /// connections.
        /// </summary>
        [Fact]
        public void PortChangeMovesTheRelayAndTheClient()
        {
            using (var work = new WorkFolder())
            {
                var oldPort = work.SaveFreePort();
                using (var form = new Form1())
                {
                    form.Show();
                    var newPort = WorkFolder.FreePort();
                    Ui.Menu(form, "WebSocket port", Dialogs.Fill("Cancel", ("numericUpDownWSPort", newPort)));
                    Assert.Equal("var internalWebSocketPort = " + oldPort + ";", File.ReadAllText(work.File("websocketport.js")));
                    Ui.Menu(form, "WebSocket port", Dialogs.Fill("OK", ("numericUpDownWSPort", newPort)));

                    Assert.Equal("var internalWebSocketPort = " + newPort + ";", File.ReadAllText(work.File("websocketport.js")));
                    var saved = new WSSettingsInfo();
                    saved.Load();
                    Assert.Equal(newPort, saved.Port);
                    var received = new BlockingCollection<string>();
                    var client = Listen(newPort, received);
                    form.ws.Send("moved");
                    Assert.True(received.TryTake(out var message, 5000));
                    Assert.Equal("moved", message);
                    // Listen hands back the failed client here, so Closed shows that nothing
                    // answers on the old port.
                    Assert.Equal(WebSocketState.Closed, Listen(oldPort, new BlockingCollection<string>()).ReadyState);
                    client.Close();
                    form.Close();
                }
            }
        }
        /// <summary>
        /// Fill converts the ints to decimals for the spin boxes. A later Cancel carrying 1 must
        /// not touch the saved 45 and 90, and a line added with Add media must take them.
        /// </summary>
        [Fact]
        public void NewDefaultCoolTimesAreSavedAndTakenByTheNextMedia()
        {
            // The string overload is expected to store the same key as new TRTrigger("r"), which
            // is how the added line is found later.
            Ui.WithViewer(tesi => tesi.AddRewardLine("r", new List<TwitchRewardLine>()), (work, form, viewer, tree) =>
            {
                Ui.Menu(form, "Default cooltimes", Dialogs.Fill("OK", ("TE2DCTSFNUDGlobalCT", 45), ("TE2DCTSFNUDUserCT", 90)));
                Ui.Menu(form, "Default cooltimes", Dialogs.Fill("Cancel", ("TE2DCTSFNUDGlobalCT", 1)));
                Assert.Equal((45m, 90m), (Ui.Saved().DefaultGlobalCoolTime, Ui.Saved().DefaultUserCoolTime));

                Ui.Click(tree, tree.Nodes[0].Nodes[0].Nodes[0], "Add media");
                var line = Ui.Saved().GetTwitchRewardLinesFromKey(new TRTrigger("r")).Single();
                Assert.Equal((45m, 90m), (line.GlobalCoolTime, line.UserCoolTime));
            });
        }

        /// <summary>
        /// Four answers run in order against the modal forms that Twitch auth opens: OK, then
        /// filling the channel and token boxes and clicking set token, then OK, then closing
        /// whatever form is left.
        /// </summary>
        [Fact]
        public void TokenSetInTwitchAuthIsInTheAccountFileAfterARestart()
        {
            using (var work = new WorkFolder())
            {
                work.SaveFreePort();
                using (var form = new Form1())
                {
                    form.Show();
                    Ui.Menu(form, "Twitch auth",
                        Dialogs.Click("OK"),
                        Dialogs.Fill("set token", ("TATextBoxInputID", "mychannel"), ("TATextBoxOAuthToken", "abc123")),
                        Dialogs.Click("OK"),
                        f => { f.Close(); return true; });
                    form.Close();
                }
                // This Form1 is only constructed, never shown, so the token must be read back from
                // the account file at construction.
                using (var form = new Form1())
                {
                    Assert.Equal(("mychannel", "abc123"), (form.tai.tdata.channelId, form.tai.tdata.twitchAuth));
                    form.Close();
                }
            }
        }

        /// <summary>
        /// RecieveList gets "new", "old", "new": the key with an option stays first, "new" is added
        /// once despite the duplicate, and "old" gets its own key without an option.
        /// </summary>
        [Fact]
        public void RewardsFromTheRewardsPageBecomeRewardKeys()
        {
            Ui.WithViewer(tesi => tesi.AddRewardLine(new TRTrigger("old", "opt"), new List<TwitchRewardLine>()), (work, form, viewer, tree) =>
            {
                Ui.Menu(form, "Twitch rewards",
                    Dialogs.Click("OK"),
                    f => { new JsToCs((TE2GetTwitchRewards)f).RecieveList(new object[] { "new", "old", "new" }); return true; },
                    Dialogs.Click("OK"));
                Assert.Equal(new[] { new TRTrigger("old", "opt"), new TRTrigger("new"), new TRTrigger("old") }, Ui.Saved().RewardKeys());
            });
        }
        /// <summary>
        /// SearchAccessKey is private and is reached by reflection, so renaming it makes GetMethod
        /// return null and the test fail at run time.
        /// </summary>
        [Fact]
        public void OnlyTheSignInRedirectGivesAnAccessToken()
        {
            using (var work = new WorkFolder())
            using (var auth = new TE2TwitchAuth(new TwitchAccount.TwitchAccountInfo(), work.File("twitchaccount.xml")))
            {
                var search = typeof(TE2TwitchAuth).GetMethod("SearchAccessKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Func<string, object> token = url => search.Invoke(auth, new object[] { url });
                // Only a twitchapps.com tokengen URL, here written TokenGen, with access_token in
                // its fragment yields the token. No fragment, an error fragment, or another host
                // gives an empty string.
                Assert.Equal("abc123", token("https://twitchapps.com/TokenGen/#scope=chat%3Aread&access_token=abc123&token_type=bearer"));
                Assert.Equal("", token("https://twitchapps.com/tokengen/"));
                Assert.Equal("", token("https://twitchapps.com/tokengen/#error=access_denied"));
                Assert.Equal("", token("https://example.com/tokengen/#access_token=abc123"));
            }
        }
    }
}
