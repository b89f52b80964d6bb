/*
 * Edits the reward and command triggers held in a settings object through a three-level tree of
 * trigger name, optional text and media line, with a side panel for one line's fields. Context
 * menus on each level add, copy, paste, remove or test entries, and every handler rebuilds the
 * trigger key from the selected node's text and its ancestors' texts before asking the settings
 * object for that key. Media nodes carry the very line objects stored in the settings lists, so
 * the Save button writes panel values straight into them before TrySave persists them. Test
 * actions work on copies, let the parent form expand them, and send JSON over the websocket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Timers;
using TwitchRewardsSettings;
using WebSocketSharp;

namespace NorveZa
{
    /// <summary>
    /// The form keeps no separate model. The tree is built from the settings object in the
    /// constructor, and every later change is made both to the settings object and to the matching
    /// nodes, so the two stay in step without a rebuild.
    /// </summary>
    public class TE2ChatEventListViewer : Form
    {
        /// <summary>
        /// The parent form is used only by the two test handlers. They ask it to fill name
        /// placeholders in text lines and to expand each copied line into the list that is sent.
        /// </summary>
        private Form1 mainForm;
        /// <summary>
        /// Settings passed in by the caller. The line lists returned by its Get...FromKey methods
        /// are added to, removed from and edited in place here, and its Save is the only
        /// persistence step this form calls.
        /// </summary>
        private TwitchExecSettingsInfo tesi;

        /// <summary>
        /// The two root nodes. Only the command root gets a context menu ("Add command"). The
        /// reward root has none, so reward names come only from keys already in the settings.
        /// </summary>
        private TreeNode topTreeNodeReward, topTreeNodeCommand;
        /// <summary>
        /// Clipboard for "Copy all media". It holds independent copies and is shared by the reward
        /// and command menus, so lines copied from a reward can be pasted under a command, where
        /// CopyAsCommand converts them.
        /// </summary>
        private List<TwitchExecLine> copiedTELs = new List<TwitchExecLine>();
        /// <summary>
        /// Clipboard for "Copy this media". It stays null until the first single copy, and both
        /// single-paste handlers refuse to run while it is null.
        /// </summary>
        private TwitchExecLine copiedTELone = null;

        /// <summary>
        /// Maps a reward's trigger name to its name-level node. The tree build uses it to group
        /// keys that share a name, "Add optional text" uses it to find where the new node goes, and
        /// removing a reward deletes its entry.
        /// </summary>
        private Dictionary<string, TreeNode> rewardTreeNodes;
        /// <summary>
        /// The same map for commands. Besides the tree build, "Add command" registers new names
        /// here and "Remove this command" drops them.
        /// </summary>
        private Dictionary<string, TreeNode> commandTreeNodes;

        /// <summary>
        /// Each menu is built once in CreateContextMenuTreeNode and shared by every node of its
        /// level and kind. The menus carry no node reference, so their handlers work on
        /// treeViewExecLine.SelectedNode, which the mouse-click handler sets to the clicked node.
        /// </summary>
        private ContextMenuStrip contextMenuCommandTopNode = null;
        private ContextMenuStrip contextMenuRewardChildNode = null;
        private ContextMenuStrip contextMenuCommandChildNode = null;
        private ContextMenuStrip contextMenuRewardGrandChildNode = null;
        private ContextMenuStrip contextMenuCommandGrandChildNode = null;
        private ContextMenuStrip contextMenuRewardMedia = null;
        private ContextMenuStrip contextMenuCommandMedia = null;

        /// <summary>
        /// Both buttons exist only while a music file is previewed and are null otherwise.
        /// SetPreviewArea(string) removes and disposes them before each new preview, so at most one
        /// pair is ever in the preview group.
        /// </summary>
        private ButtonWithAudioFilePath buttonAudioPreview    = null;
        private ButtonWithAudioStop buttonAudioStop    = null;
        /// <summary>
        /// Non-null only while the "File Saved" notice is showing. HideFileSaveSuccessedMessage
        /// disposes it and sets it back to null, which lets the next save start a new one.
        /// </summary>
        private System.Timers.Timer fileSavedTimer = null;

        /// <summary>
        /// Placeholder label for the empty optional text. Handlers compare node text with it by
        /// plain string equality to decide whether a node stands for the empty key.
        /// </summary>
        private string noOptionalText = T._p("chat list treeview node", "<no optional text>");
        /// <summary>
        /// Location of the entry assembly, read when the form is created. Only the part before its
        /// first colon is used, as the drive that decides the red or black file-label colour.
        /// </summary>
        private string exePath  = System.Reflection.Assembly.GetEntryAssembly().Location;

        /// <summary>
        /// Socket that SubmitLines sends test JSON on. This form only sends on it and neither opens
        /// nor closes it.
        /// </summary>
        private WebSocket ws;
        /// <summary>
        /// Drive prefix of exePath, set in the constructor. It is "" when the path has no colon.
        /// </summary>
        private string exeDrive;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Root layout with two columns: the tree on the left and the editing panel on the right.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The tree that drives the whole form. AfterSelect and NodeMouseClick are wired to it in
        /// InitializeComponent.
        /// </summary>
        private TreeView treeViewExecLine;
        /// <summary>
        /// Holds every editing control, so its Enabled flag turns the whole editor on or off in one
        /// step. AfterSelect clears it for non-media nodes, and DragDrop checks it before taking a
        /// file.
        /// </summary>
        private TableLayoutPanel tableLayoutPanelViewerRight;
        private GroupBox groupBoxFileName;
        /// <summary>
        /// Besides showing the path, its Text is the store for the chosen file. The file picker and
        /// drag-drop write to it, and Save reads the path back from it when the type is File.
        /// </summary>
        private Label labelFileSelect;
        private Button buttonFileSelect;
        private GroupBox groupBoxPosition;
        private TableLayoutPanel tableLayoutPanel3;
        private Label labelPositionX;
        private Label labelPositionY;
        private Label labelPositionRandomed;
        private NumericUpDown numericUpDownPositionX;
        private NumericUpDown numericUpDownPositionY;
        private CheckBox checkBoxPositionRandomed;
        private GroupBox groupBoxTimer;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelDelay;
        private Label labelDuration;
        private Label labelAutoStop;
        private NumericUpDown numericUpDownDelay;
        private NumericUpDown numericUpDownDuration;
        private CheckBox checkBoxAutoStop;
        private GroupBox groupBoxPreview;
        private Button buttonSaveSetting;
        private PictureBox pictureBoxPreview;
        /// <summary>
        /// ActiveX media player used both for the movie preview and as the player the audio preview
        /// buttons are given.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axwmp;
        private Label labelFileSaved;
        private GroupBox groupBoxCoolTime;
        private TableLayoutPanel tableLayoutPanel4;
        private Label labelCoolTimeGlobal;
        private Label labelCoolTimeUser;
        private NumericUpDown numericUpDownCoolTimeGlobal;
        private NumericUpDown numericUpDownCoolTimeUser;
        private Label labelPositionSize;
        private NumericUpDown numericUpDownPositionSize;
        private GroupBox groupBoxBoxAndTag;
        private TableLayoutPanel tableLayoutPanel5;
        private Label labelLotteryBox;
        private Label labelLotteryTag;
        private Label labelLotteryOddsWeight;
        private TextBox textBoxLotteryBoxName;
        private TextBox textBoxLotteryTagName;
        private NumericUpDown numericUpDownLotteryOddsWeight;
        /// <summary>
        /// Text input for every non-file type. SetValue fills it from TargetFile, and Save writes
        /// it back to TargetFile when the type is Text, Chat or one of the OBS actions.
        /// </summary>
        private TextBox textBoxChatText;
        /// <summary>
        /// A drop-down list, so the user can only choose among the items L10n adds. Its index alone
        /// picks the type that Save writes.
        /// </summary>
        private ComboBox comboBoxExecType;
        /// <summary>
        /// The four "To Hours" buttons each open a TE2Decimal2Time dialog for the spin box beside
        /// them.
        /// </summary>
        private Button TE2CELVButtonDelay;
        private Button TE2CELVButtonDuration;
        private Button TE2CELVButtonGlobalCT;
        private Button TE2CELVButtonUserCT;
        private Label labelPositionVolume;
        private NumericUpDown numericUpDownPositionVolume;
        private GroupBox groupBoxUserLevel;
        private TableLayoutPanel tableLayoutPanelUserLevel;
        private CheckBox checkBoxUserLevelBroadcaster;
        private CheckBox checkBoxUserLevelModerator;
        private CheckBox checkBoxUserLevelVIP;
        private CheckBox checkBoxUserLevelFounder;
        private CheckBox checkBoxUserLevelSubscriber;

        /// <summary>
        /// The settings reference is stored before InitializeTreeView reads it. Control texts and
        /// combo items come after InitializeComponent creates the controls, and the menus come
        /// before the tree that attaches them.
        /// </summary>
        public TE2ChatEventListViewer(TwitchExecSettingsInfo tesi2, WebSocket ws2, Form1 parent)
        {
            ws = ws2;
            tesi = tesi2;
            mainForm = parent;

            InitializeComponent();
            // The editing panel stays disabled until a media node is selected. AfterSelect enables
            // it again through TreeViewExecLine_SetValue.
            tableLayoutPanelViewerRight.Enabled = false;

            // L10n fills comboBoxExecType. Its item order (File, Text, Chat, OBS Scene, OBS
            // Transition, OBS Save Replay) is the index mapping that TreeViewExecLine_SetValue and
            // ButtonSaveSetting_Click rely on.
            L10n();

            // Menus must exist before InitializeTreeView, which assigns them to nodes as it
            // creates them. With the two calls swapped, every node would get a null
            // ContextMenuStrip and no right-click actions.
            CreateContextMenuTreeNode();
            InitializeTreeView();

            // Keep the drive letter of the running executable so that chosen files can be compared
            // against it. For "C:\tools\app.exe" the colon is at index 1, so exeDrive is "C". A
            // path without a colon gives "", which then never equals a picked file's prefix.
            var exeColon = exePath.IndexOf(':');
            exeDrive = exeColon >= 0 ? exePath.Substring(0, exeColon) : "";
        }

        /// <summary>
        /// Builds seven menus: the name, optional-text and media level for rewards and for
        /// commands, plus one for the command root. The reward and command sets mirror each other
        /// item for item apart from wording and the handlers they call.
        /// </summary>
        private void CreateContextMenuTreeNode()
        {
            // Name-level menu for rewards: add an optional text under this name, or remove the
            // name together with all its optional texts and media.
            contextMenuRewardChildNode = new ContextMenuStrip();
            var cmAdd = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Add optional text"),
            };
            cmAdd.Click += ContextMenuRewardChildNode_AddNode;
            var cmRemove = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Remove this reward"),
            };
            cmRemove.Click += ContextMenuRewardChildNode_RemoveNode;

            contextMenuRewardChildNode.Items.Add(cmAdd);
            contextMenuRewardChildNode.Items.Add(new ToolStripSeparator());
            contextMenuRewardChildNode.Items.Add(cmRemove);


            // Optional-text-level menu. Its handlers read the selected node as the optional text
            // and its Parent as the trigger name.
            contextMenuRewardGrandChildNode = new ContextMenuStrip();
            var cmmAddMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Add media"),
            };
            cmmAddMedia.Click += ContextMenuRewardGrandChildNode_AddMedia;
            var cmmCopyMedias = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Copy all media"),
            };
            cmmCopyMedias.Click += ContextMenuRewardGrandChildNode_CopyMedias;
            var cmmPasteMedias = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Paste copied media"),
            };
            cmmPasteMedias.Click += ContextMenuRewardGrandChildNode_PasteMedias;
            var cmmRemoveOptionalText = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Remove this optional text"),
            };
            cmmRemoveOptionalText.Click += ContextMenuRewardGrandChildNode_RemoveOptionalText;
            var cmmTestThisNode = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Test this reward on OBS"),
            };
            cmmTestThisNode.Click += ContextMenuRewardGrandChildNode_TestThisNode;

            contextMenuRewardGrandChildNode.Items.Add(cmmAddMedia);
            contextMenuRewardGrandChildNode.Items.Add(cmmCopyMedias);
            contextMenuRewardGrandChildNode.Items.Add(cmmPasteMedias);
            contextMenuRewardGrandChildNode.Items.Add(new ToolStripSeparator());
            // The test entry and the remove entry each sit behind a separator, which keeps the
            // removal last and apart from the add, copy and paste group.
            contextMenuRewardGrandChildNode.Items.Add(cmmTestThisNode);

            contextMenuRewardGrandChildNode.Items.Add(new ToolStripSeparator());
            contextMenuRewardGrandChildNode.Items.Add(cmmRemoveOptionalText);



            // Media-level menu. Its paste overwrites the selected line, unlike the optional-text
            // paste, which appends new lines.
            contextMenuRewardMedia = new ContextMenuStrip();
            var cmmmCopyMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview", "Copy this media"),
            };
            cmmmCopyMedia.Click += ContextMenuRewardMediaNode_CopyMedium;
            var cmmmPasteMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview", "Paste this media"),
            };
            cmmmPasteMedia.Click += ContextMenuRewardMediaNode_PasteMedium;
            var cmmmRemoveMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview", "Remove this media"),
            };
            cmmmRemoveMedia.Click += ContextMenuRewardMediaNode_RemoveMedia;

            contextMenuRewardMedia.Items.Add(cmmmCopyMedia);
            contextMenuRewardMedia.Items.Add(cmmmPasteMedia);
            contextMenuRewardMedia.Items.Add(new ToolStripSeparator());
            contextMenuRewardMedia.Items.Add(cmmmRemoveMedia);


            //---------------------------------------//

            contextMenuCommandTopNode = new ContextMenuStrip();
            // The command root's only item. Rewards have no such entry, so reward names cannot be
            // created from this form.
            var cTTNAddCommand = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Add command"),
            };
            cTTNAddCommand.Click += ContextMenuCommandTopNode_AddCommand;

            contextMenuCommandTopNode.Items.Add(cTTNAddCommand);


            // Command name-level menu, mirroring the reward one.
            contextMenuCommandChildNode = new ContextMenuStrip();
            var cCNAdd = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Add optional text"),
            };
            cCNAdd.Click += ContextMenuCommandChildNode_AddNode;
            var cCNRemove = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Remove this command"),
            };
            cCNRemove.Click += ContextMenuCommandChildNode_RemoveThisCommand;

            contextMenuCommandChildNode.Items.Add(cCNAdd);
            contextMenuCommandChildNode.Items.Add(new ToolStripSeparator());
            contextMenuCommandChildNode.Items.Add(cCNRemove);
            

            // Command optional-text menu, mirroring the reward one. Its test item calls the
            // command test handler, which reads command keys.
            contextMenuCommandGrandChildNode = new ContextMenuStrip();
            var ccgcmAddMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Add media"),
            };
            ccgcmAddMedia.Click += ContextMenuCommandGrandChildNode_AddMedia;
            var ccgcmCopyMedias = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Copy all media"),
            };
            ccgcmCopyMedias.Click += ContextMenuCommandGrandChildNode_CopyMedias;
            var ccgcmPasteMedias = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Paste copied media"),
            };
            ccgcmPasteMedias.Click += ContextMenuCommandGrandChildNode_PasteMedias;
            var ccgcmRemoveOptionalText = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Remove this optional text"),
            };
            ccgcmRemoveOptionalText.Click += ContextMenuCommandGrandChildNode_RemoveOptionalText;
            var ccgcmTestThisNode = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview on chat event list viewer", "Test this command on OBS"),
            };
            ccgcmTestThisNode.Click += ContextMenuCommandGrandChildNode_TestThisNode;

            contextMenuCommandGrandChildNode.Items.Add(ccgcmAddMedia);
            contextMenuCommandGrandChildNode.Items.Add(ccgcmCopyMedias);
            contextMenuCommandGrandChildNode.Items.Add(ccgcmPasteMedias);
            contextMenuCommandGrandChildNode.Items.Add(new ToolStripSeparator());
            contextMenuCommandGrandChildNode.Items.Add(ccgcmTestThisNode);

            contextMenuCommandGrandChildNode.Items.Add(new ToolStripSeparator());
            contextMenuCommandGrandChildNode.Items.Add(ccgcmRemoveOptionalText);
            

            // Command media menu, mirroring the reward one, with handlers that cast to command
            // media nodes.
            contextMenuCommandMedia = new ContextMenuStrip();
            var cMCopyMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview", "Copy this media"),
            };
            cMCopyMedia.Click += ContextMenuCommandMediaNode_CopyMedium;
            var cMPasteMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview", "Paste this media"),
            };
            cMPasteMedia.Click += ContextMenuCommandMediaNode_PasteMedium;
            var cMRemoveMedia = new ToolStripMenuItem()
            {
                Text = T._p("context menu of treeview", "Remove this media"),
            };
            cMRemoveMedia.Click += ContextMenuCommandMediaNode_RemoveMedia;

            contextMenuCommandMedia.Items.Add(cMCopyMedia);
            contextMenuCommandMedia.Items.Add(cMPasteMedia);
            contextMenuCommandMedia.Items.Add(new ToolStripSeparator());
            contextMenuCommandMedia.Items.Add(cMRemoveMedia);
        }

        /// <summary>
        /// Rebuilds the whole tree from the settings. Both dictionaries and all nodes are replaced,
        /// so any node reference held elsewhere goes stale after a call. Name and optional-text
        /// nodes are plain TreeNodes identified only by their text. Media nodes are
        /// TreeNodeWithTriggerData and carry their line and key.
        /// </summary>
        private void InitializeTreeView()
        {
            // Layout is suspended for the bulk add and resumed once every node is in place.
            SuspendLayout();

            rewardTreeNodes = new Dictionary<string, TreeNode>();
            commandTreeNodes = new Dictionary<string, TreeNode>();
            treeViewExecLine.Nodes.Clear();

            topTreeNodeReward = new TreeNode(T._p("chateventlistviewer", "rewards"));
            topTreeNodeCommand = new TreeNode(T._p("chateventlistviewer", "commands"))
            {
                ContextMenuStrip = contextMenuCommandTopNode,
            };

            // Node order follows the order of the keys returned here. Keys sharing a name need not
            // be next to each other, because the dictionary still puts them under one name node.
            List<TRTrigger> trs = tesi.RewardKeys();

            foreach (var tr in trs)
            {
                // For the first key of a name, this ends up as the optional-text node made in the
                // else branch; otherwise it is the one made in the if branch. Either way it is the
                // node the media children go under.
                TreeNode grandparent;
                // Triggers are grouped by triggerName. The first key seen for a name creates the
                // parent node and registers it in rewardTreeNodes. Later keys with the same name
                // add only another optional-text node under that parent.
                if (rewardTreeNodes.ContainsKey(tr.triggerName))
                {
                    // The optional-text node shows triggerText exactly as stored. Only the branch
                    // that creates the parent swaps an empty text for the placeholder.
                    grandparent = new TreeNode(tr.triggerText);
                    rewardTreeNodes[tr.triggerName].Nodes.Add(grandparent);
                }
                else
                {
                    TreeNode parent = new TreeNode(tr.triggerName)
                    {
                        ContextMenuStrip = contextMenuRewardChildNode,
                    };
                    rewardTreeNodes.Add(tr.triggerName, parent);
                    // An empty triggerText is shown as the placeholder label. Every handler that
                    // rebuilds a key from node text maps the placeholder back to "", so the key
                    // matches the stored one.
                    grandparent = new TreeNode(tr.triggerText == "" ? noOptionalText : tr.triggerText);
                    parent.Nodes.Add(grandparent);
                    topTreeNodeReward.Nodes.Add(parent);
                }
                // The grandchild menu is attached in both branches, so every optional-text node
                // gets Add, Copy, Paste, Test and Remove.
                grandparent.ContextMenuStrip = contextMenuRewardGrandChildNode;

                // Media nodes are added for every key, repeated names included, in the order of
                // the returned list. For a key with no lines, the optional-text node stays without
                // children.
                foreach (var line in tesi.GetTwitchRewardLinesFromKey(tr))
                {
                    var nodeText = T._p("new media node of treeview", "media");
                    // Lines that have a lottery weight show box, tag and weight in their label.
                    // For box "A", tag "x" and weight 3 the label reads "media: A-x (3)". The same
                    // format is built in the paste and save handlers, so all three must stay in
                    // step.
                    if (line.HasWeight())
                        nodeText += ": " + line.Box + "-" + line.Tag + " (" + line.Weight.ToString() + ")";
                    // Each media node holds a reference to its line object and its trigger key.
                    // Editing the node's TEL edits the entry in tesi's list directly, and removal
                    // looks the line up by that reference.
                    var child = new TreeNodeWithTriggerData<TwitchRewardLine>(
                        nodeText,
                        line,
                        tr
                    )
                    {
                        ContextMenuStrip = contextMenuRewardMedia,
                    };
                    grandparent.Nodes.Add(child);
                }
            }

            // Commands are built after rewards, in the order CommandKeys returns.
            List<TRTrigger> trsC = tesi.CommandKeys();
            foreach (var tr in trsC)
            {
                TreeNode grandparent;
                // Command triggers follow the same grouping rules as rewards, but they go into
                // commandTreeNodes and use the command menus.
                if (commandTreeNodes.ContainsKey(tr.triggerName))
                {
                    grandparent = new TreeNode(tr.triggerText);
                    commandTreeNodes[tr.triggerName].Nodes.Add(grandparent);
                }
                else
                {
                    TreeNode parent = new TreeNode(tr.triggerName)
                    {
                        ContextMenuStrip = contextMenuCommandChildNode,
                    };
                    commandTreeNodes.Add(tr.triggerName, parent);
                    grandparent = new TreeNode(tr.triggerText == "" ? noOptionalText : tr.triggerText);
                    parent.Nodes.Add(grandparent);
                    topTreeNodeCommand.Nodes.Add(parent);
                }
                grandparent.ContextMenuStrip = contextMenuCommandGrandChildNode;

                // The same media-node build as for rewards, with command line objects and the
                // command media menu.
                foreach (var line in tesi.GetTwitchCommandLinesFromKey(tr))
                {
                    var nodeText = T._p("new media node of treeview", "media");
                    if (line.HasWeight())
                        nodeText += ": " + line.Box + "-" + line.Tag + " (" + line.Weight.ToString() + ")";
                    var child = new TreeNodeWithTriggerData<TwitchCommandLine>(
                        nodeText,
                        line,
                        tr
                    )
                    {
                        ContextMenuStrip = contextMenuCommandMedia,
                    };
                    grandparent.Nodes.Add(child);
                }
            }

            treeViewExecLine.Nodes.Add(topTreeNodeReward);
            treeViewExecLine.Nodes.Add(topTreeNodeCommand);
            // Index 0 is rewards and index 1 is commands, because of the order in which they were
            // added just above.
            treeViewExecLine.Nodes[0].Expand();
            treeViewExecLine.Nodes[1].Expand();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Sets the window title and the visible texts of the editing controls, overriding the
        /// designer texts from InitializeComponent, so it must run after that call. Combo items are
        /// appended rather than replaced, so the method is meant to run once.
        /// </summary>
        private void L10n()
        {
            SuspendLayout();

            Text = T._("chat event list");

            // The positions of these items are indices 0 to 5, and the switches in
            // TreeViewExecLine_SetValue and ButtonSaveSetting_Click hard-code them. Reordering the
            // items here without changing those switches would save the wrong type.
            comboBoxExecType.Items.Add(T._p("ExecType on ChatEventListViewer", "File"));
            comboBoxExecType.Items.Add(T._p("ExecType on ChatEventListViewer", "Text"));
            comboBoxExecType.Items.Add(T._p("ExecType on ChatEventListViewer", "Chat"));
            comboBoxExecType.Items.Add(T._p("ExecType on ChatEventListViewer", "OBS Scene"));
            comboBoxExecType.Items.Add(T._p("ExecType on ChatEventListViewer", "OBS Transition"));
            comboBoxExecType.Items.Add(T._p("ExecType on ChatEventListViewer", "OBS Save Replay"));
            // Start on File so that SelectedIndex is never -1 before a node is shown.
            comboBoxExecType.SelectedIndex = 0;

            // Texts for the file row, which also holds the type combo and the save button.
            groupBoxFileName.Text = T._("File");
            buttonFileSelect.Text = T._("Select File");
            buttonSaveSetting.Text = T._("Save this options");

            // Lottery row: box name, tag name and relative weight, the three values that appear in
            // a weighted media label.
            groupBoxBoxAndTag.Text = T._("Lottery box name, tag and weight");
            labelLotteryBox.Text = T._("Lottery box name");
            labelLotteryTag.Text = T._("Lottery tag name");
            labelLotteryOddsWeight.Text = T._("relative weight of odds");

            // The position row also carries size and volume, both in percent.
            groupBoxPosition.Text = T._("Position from top-left and Size");
            labelPositionX.Text = T._("pos X");
            labelPositionY.Text = T._("pos Y");
            labelPositionRandomed.Text = T._("Randomize");
            labelPositionSize.Text = T._("Size (percent)");
            labelPositionVolume.Text = T._("Volume (percent)");

            // Delay and duration are in milliseconds and the cooldowns below are in seconds. The
            // bool passed to TE2Decimal2Time in the "To Hours" handlers follows this split.
            groupBoxTimer.Text = T._("Timer (1 sec = 1000 ms)");
            labelDelay.Text = T._("Delay (ms)");
            labelDuration.Text = T._("Duration (ms)");
            labelAutoStop.Text = T._("Auto stop");
            checkBoxAutoStop.Text = T._("only work with movie / sound");

            // All four helper buttons share one caption.
            TE2CELVButtonDelay.Text = T._p("TE2ChatEventListViewer", "To Hours");
            TE2CELVButtonDuration.Text = T._p("TE2ChatEventListViewer", "To Hours");
            TE2CELVButtonGlobalCT.Text = T._p("TE2ChatEventListViewer", "To Hours");
            TE2CELVButtonUserCT.Text = T._p("TE2ChatEventListViewer", "To Hours");

            groupBoxCoolTime.Text = T._("Cooltime");
            labelCoolTimeGlobal.Text = T._("Global Cooltime (sec)");
            labelCoolTimeUser.Text = T._("User Cooltime (sec)");

            // Five user-level checkboxes, read and written together as one RedeemAuthorities
            // value.
            groupBoxUserLevel.Text = T._("User Level");
            checkBoxUserLevelBroadcaster.Text = T._p("User Level", "Broadcaster");
            checkBoxUserLevelModerator.Text = T._p("User Level", "Moderator");
            checkBoxUserLevelVIP.Text = T._p("User Level", "VIP");
            checkBoxUserLevelFounder.Text = T._p("User Level", "Founder");
            checkBoxUserLevelSubscriber.Text = T._p("User Level", "Subscriber");

            groupBoxPreview.Text = T._("Preview");

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Saves all settings. On failure it shows the exception message instead of throwing and
        /// returns false, so callers can skip the "File Saved" notice.
        /// </summary>
        private bool TrySave()
        {
            // Only the Save button uses the return value. The menu handlers ignore it, so a failed
            // save there leaves the in-memory change in place and shows only the error box.
            try
            {
                tesi.Save();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets the preview before showing a new file. The player URL is cleared and the player
        /// closed, and any previous image is disposed, so the old media is released. The audio
        /// buttons are removed and disposed so they do not pile up in the group box.
        /// </summary>
        private void SetPreviewArea(string file)
        {
            // Both preview surfaces are hidden first, so a path that ends in the early return
            // below leaves nothing visible.
            pictureBoxPreview.Visible = false;
            axwmp.Visible = false;
            axwmp.URL = "";
            axwmp.close();
            if (buttonAudioPreview != null)
            {
                groupBoxPreview.Controls.Remove(buttonAudioPreview);
                buttonAudioPreview.Dispose();
                buttonAudioPreview = null;
            }
            if (buttonAudioStop != null)
            {
                buttonAudioStop.Stop();
                groupBoxPreview.Controls.Remove(buttonAudioStop);
                buttonAudioStop.Dispose();
                buttonAudioStop = null;
            }
            if (pictureBoxPreview.Image != null)
            {
                pictureBoxPreview.Image.Dispose();
                pictureBoxPreview.Image = null;
            }

            // A path that does not exist leaves the preview empty after the reset above.
            if (!System.IO.File.Exists(file))
                return;

            // The preview is chosen from the file itself rather than from the line's stored type.
            // The result is an image in the picture box, audio buttons, or the mini player for a
            // movie; any other type shows nothing.
            var fileType = TwitchExecLine.AutoDetectFileType(file);
            // The picture box has SizeMode Zoom, so the image is scaled to fit the preview group
            // while keeping its proportions.
            if (fileType == TELType.Graphic)
            {
                // Load reads the path at once, so the Image it produces, never the picture box's
                // shared loading picture, is what the reset above disposes the next time.
                pictureBoxPreview.Load(file);
                pictureBoxPreview.Visible = true;
            }
            else if (fileType == TELType.Music)
            {
                // Both buttons are given the shared player, which itself stays hidden for audio.
                // The fixed points (10,20) and (10,50) stack them at the top left of the preview
                // group.
                buttonAudioPreview = new ButtonWithAudioFilePath(
                    file,
                    T._("Audio Preview"),
                    axwmp
                );
                buttonAudioStop = new ButtonWithAudioStop(
                    T._("Audio Stop"),
                    axwmp
                );
                buttonAudioPreview.Location = new Point(10, 20);
                buttonAudioStop.Location = new Point(10, 50);
                groupBoxPreview.Controls.Add(buttonAudioPreview);
                groupBoxPreview.Controls.Add(buttonAudioStop);
            }
            else if (fileType == TELType.Movie)
            {
                // autoStart is turned off before the URL is set, so a movie preview loads without
                // playing until the user presses play.
                axwmp.settings.autoStart = false;
                axwmp.URL = file;
                // uiMode "mini" gives the visible player a reduced set of controls under the
                // video.
                axwmp.uiMode = "mini";
                axwmp.Visible = true;
            }
        }

        /// <summary>
        /// The argument is replaced by the line of the currently selected node. If the selected
        /// node is not a media node, the method returns and leaves the preview unchanged.
        /// </summary>
        private void SetPreviewArea(TwitchExecLine tel)
        {
            if (treeViewExecLine.SelectedNode is TreeNodeWithTriggerData<TwitchRewardLine>)
                tel = ((TreeNodeWithTriggerData<TwitchRewardLine>)treeViewExecLine.SelectedNode).TEL;
            else if (treeViewExecLine.SelectedNode is TreeNodeWithTriggerData<TwitchCommandLine>)
                tel = ((TreeNodeWithTriggerData<TwitchCommandLine>)treeViewExecLine.SelectedNode).TEL;
            else
                return;

            // The choice here uses tel.type, while TreeViewExecLine_SetValue switches on ExecType.
            // Only the three media types reach the file preview, which then works from TargetFile.
            if (tel.type == TELType.Graphic ||
                tel.type == TELType.Music ||
                tel.type == TELType.Movie)
            {
                SetPreviewArea(tel.TargetFile);
            }
            else
            {
                // Non-media types (text, chat, OBS actions) hide the preview controls and stop and
                // hide the player, so a sound or movie preview does not go on playing.
                pictureBoxPreview.Visible = false;
                axwmp.Visible = false;
                axwmp.close();
                if (buttonAudioPreview != null)
                    buttonAudioPreview.Visible = false;
                if (buttonAudioStop != null)
                    buttonAudioStop.Visible = false;
            }
        }

        /// <summary>
        /// Runs from a reward name node's menu, so the selected node is that name node, already
        /// selected by the click handler.
        /// </summary>
        private void ContextMenuRewardChildNode_AddNode(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            // The dialog is modal. KeyText is read after it closes and before it is disposed, and
            // only KeyText decides whether the handler goes on.
            var dialog = new TE2TreeViewAddOptionalText();
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();
            string trName = dialog.KeyText;
            dialog.Dispose();

            // An empty name, or one equal to the placeholder label, is refused. The placeholder
            // stands for the empty key, so allowing it as a real name would make two different
            // keys look the same in the tree.
            if (trName == "" || trName == noOptionalText)
                return;

            // The selected node is the reward-name node here, so its text is the trigger name of
            // the new key.
            var parentNodeText = treeViewExecLine.SelectedNode.Text;
            var tr = new TRTrigger(parentNodeText, trName);

            // An existing key is left untouched, so adding the same optional text twice does
            // nothing.
            if (!tesi.HasRewardKey(tr))
            {
                // The key starts with an empty line list, so the new optional-text node has no
                // media children until "Add media" is used on it.
                tesi.AddRewardLine(tr, new List<TwitchRewardLine>());

                var child = new TreeNode(trName)
                {
                    ContextMenuStrip = contextMenuRewardGrandChildNode,
                };
                // The parent is found through the dictionary by name, so the new node lands under
                // the registered reward node.
                rewardTreeNodes[parentNodeText].Nodes.Add(child);
                // Selecting the new node raises AfterSelect, which disables the editor because the
                // node is not a media node.
                treeViewExecLine.SelectedNode = child;

                // The save result is not used here, so the tree and the settings keep the new key
                // even if saving fails.
                TrySave();
            }
        }

        /// <summary>
        /// Command twin of the reward handler above, using the command key set, dictionary and
        /// menus.
        /// </summary>
        private void ContextMenuCommandChildNode_AddNode(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            var dialog = new TE2TreeViewAddOptionalText();
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();
            string trName = dialog.KeyText;
            dialog.Dispose();

            if (trName == "" || trName == noOptionalText)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Text;
            var tr = new TRTrigger(parentNodeText, trName);

            if (!tesi.HasCommandKey(tr))
            {
                tesi.AddCommandLine(tr, new List<TwitchCommandLine>());

                var child = new TreeNode(trName)
                {
                    ContextMenuStrip = contextMenuCommandGrandChildNode,
                };
                commandTreeNodes[parentNodeText].Nodes.Add(child);
                treeViewExecLine.SelectedNode = child;

                TrySave();
            }
        }

        /// <summary>
        /// Runs from an optional-text node's menu. The selected node is the optional text and its
        /// Parent is the trigger name. A root node has no Parent and is ignored.
        /// </summary>
        private void ContextMenuRewardGrandChildNode_AddMedia(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            // The placeholder label is turned back into "" so that the key matches the one stored
            // for "no optional text".
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);


            // A key missing from the settings, such as one rebuilt from a node at another level,
            // leaves everything unchanged.
            if (tesi.HasRewardKey(tr))
            {
                var lines = tesi.GetTwitchRewardLinesFromKey(tr);
                // New media lines take the default cooldowns from the settings. All other fields
                // keep the line's own defaults.
                var line = new TwitchRewardLine()
                {
                    GlobalCoolTime = tesi.DefaultGlobalCoolTime,
                    UserCoolTime = tesi.DefaultUserCoolTime,
                };
                // The list returned here is added to directly. The tree node and the settings
                // share the same line object.
                lines.Add(line);

                // The new node's label has no lottery part. ButtonSaveSetting_Click rebuilds it
                // once a weight is saved for this line.
                var child = new TreeNodeWithTriggerData<TwitchRewardLine>(
                    T._p("new media node of treeview", "media"),
                    line,
                    tr
                )
                {
                    ContextMenuStrip = contextMenuRewardMedia,
                };
                treeViewExecLine.SelectedNode.Nodes.Add(child);
                // Selecting the new media node raises AfterSelect, which loads the fresh line into
                // the panel so it can be edited straight away.
                treeViewExecLine.SelectedNode = child;

                TrySave();
            }
        }

        /// <summary>
        /// Command twin of the reward "Add media" handler.
        /// </summary>
        private void ContextMenuCommandGrandChildNode_AddMedia(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);


            if (tesi.HasCommandKey(tr))
            {
                var lines = tesi.GetTwitchCommandLinesFromKey(tr);
                var line = new TwitchCommandLine()
                {
                    GlobalCoolTime = tesi.DefaultGlobalCoolTime,
                    UserCoolTime = tesi.DefaultUserCoolTime,
                };
                lines.Add(line);

                var child = new TreeNodeWithTriggerData<TwitchCommandLine>(
                    T._p("new media node of treeview", "media"),
                    line,
                    tr
                )
                {
                    ContextMenuStrip = contextMenuCommandMedia,
                };
                treeViewExecLine.SelectedNode.Nodes.Add(child);
                treeViewExecLine.SelectedNode = child;

                TrySave();
            }
        }

        /// <summary>
        /// Builds a test run from one optional text's lines and sends it over the websocket,
        /// working only on copies. For the placeholder node under "Hello", the key rebuilt below is
        /// ("Hello", "").
        /// </summary>
        private void ContextMenuRewardGrandChildNode_TestThisNode(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
                return;

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);

            if (tesi.HasRewardKey(tr))
            {
                // The WithOdds variant supplies the lines for a test run, which for weighted lines
                // involves the lottery. Each line is copied so that substitutions made for the
                // test never reach the saved settings.
                var lines = tesi.GetTwitchRewardLinesFromKeyWithOdds(tr);
                var tels = new List<TwitchExecLine>();
                foreach (var line in lines)
                {
                    var copiedLine = line.Copy();
                    // The switch reads copiedLine.type. Lines of other types, such as chat or OBS
                    // actions, pass through it unchanged and go straight to TwitchLine_AddList.
                    switch (copiedLine.type)
                    {
                        case TELType.Text:
                            // Text lines get their name placeholders filled with a fixed test
                            // viewer "test" / "_testtwitchid", so the overlay shows a realistic
                            // message.
                            copiedLine.TargetFile = mainForm.TwitchChatWaitList_ReplaceName(copiedLine.TargetFile, new NameWithTwitchId("test", "_testtwitchid"));
                            copiedLine.ExecType = TELType.Text;
                            break;
                        case TELType.Graphic:
                        case TELType.Music:
                        case TELType.Movie:
                        case TELType.Exec:
                            // File-based lines with an empty or missing path are skipped. This
                            // continue acts on the foreach, not the switch, so TwitchLine_AddList
                            // is not called for them.
                            if (copiedLine.TargetFile == "" || !File.Exists(copiedLine.TargetFile))
                                continue;
                            break;
                    }
                    // The parent form expands the copied line into the list to be sent. "test"
                    // stands in for the user input, and the optional text is passed as the chat
                    // text.
                    mainForm.TwitchLine_AddList(tels, copiedLine, tr, "test", tr.triggerText, new NameWithTwitchId("test", "_testtwitchid"));
                }

                // Nothing is sent when every line was skipped or none were produced.
                if (tels.Count > 0)
                {
                    SubmitLines(tels);
                }
            }
        }

        /// <summary>
        /// Command twin of the reward test, reading command keys and the command WithOdds list.
        /// </summary>
        private void ContextMenuCommandGrandChildNode_TestThisNode(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
                return;

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);

            if (tesi.HasCommandKey(tr))
            {
                // The command test follows the same rules as the reward test above: copied lines,
                // filled text placeholders, and skipped missing files.
                var lines = tesi.GetTwitchCommandLinesFromKeyWithOdds(tr);
                var tels = new List<TwitchExecLine>();
                foreach (var line in lines)
                {
                    var copiedLine = line.Copy();
                    switch (copiedLine.type)
                    {
                        case TELType.Text:
                            copiedLine.TargetFile = mainForm.TwitchChatWaitList_ReplaceName(copiedLine.TargetFile, new NameWithTwitchId("test", "_testtwitchid"));
                            copiedLine.ExecType = TELType.Text;
                            break;
                        case TELType.Graphic:
                        case TELType.Music:
                        case TELType.Movie:
                        case TELType.Exec:
                            if (copiedLine.TargetFile == "" || !File.Exists(copiedLine.TargetFile))
                                continue;
                            break;
                    }
                    mainForm.TwitchLine_AddList(tels, copiedLine, tr, "test", tr.triggerText, new NameWithTwitchId("test", "_testtwitchid"));
                }

                if (tels.Count > 0)
                {
                    SubmitLines(tels);
                }
            }
        }
        /// <summary>
        /// Serializes the lines as a JSON array in UTF-8 and sends the text over the overlay
        /// websocket. An empty result is not sent.
        /// </summary>
        public void SubmitLines(List<TwitchExecLine> tels)
        {
            // The root type given to the serializer is List<TwitchExecLine>, so the output is one
            // JSON array with an element for each line in the list.
            var serializer = new DataContractJsonSerializer(typeof(List<TwitchExecLine>));
            string jsonString = "";
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, tels);
                // ToArray is taken inside the using block, while the stream is still open.
                jsonString = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
            }
            if (jsonString != "")
            {
                ws.Send(jsonString);
            }
        }

        /// <summary>
        /// Copies every line of one optional text into copiedTELs and replaces what was there. A
        /// message reports how many were copied.
        /// </summary>
        private void ContextMenuRewardGrandChildNode_CopyMedias(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);

            if (tesi.HasRewardKey(tr))
            {
                var lines = tesi.GetTwitchRewardLinesFromKey(tr);
                // The clipboard is replaced only when the source has lines. Copying an empty
                // optional text keeps whatever was copied before.
                if (lines.Count > 0)
                {
                    copiedTELs.Clear();
                    foreach (var line in lines)
                    {
                        // Each line is copied so that later edits to the source lines do not
                        // change what will be pasted.
                        copiedTELs.Add(line.CopyThis());
                    }
                    // The count shown is the number of source lines, which equals copiedTELs.Count
                    // right after the loop.
                    MessageBox.Show(T._n("Copied {0} item", "Copied {0} items", lines.Count, lines.Count));
                }
            }
        }

        /// <summary>
        /// Command twin. It fills the same copiedTELs, so the lines can later be pasted under a
        /// reward or a command.
        /// </summary>
        private void ContextMenuCommandGrandChildNode_CopyMedias(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);

            if (tesi.HasCommandKey(tr))
            {
                var lines = tesi.GetTwitchCommandLinesFromKey(tr);
                if (lines.Count > 0)
                {
                    copiedTELs.Clear();
                    foreach (var line in lines)
                    {
                        copiedTELs.Add(line.CopyThis());
                    }
                    MessageBox.Show(T._n("Copied {0} item", "Copied {0} items", lines.Count, lines.Count));
                }
            }
        }

        /// <summary>
        /// Appends the clipboard lines to the selected optional text. The clipboard itself is left
        /// as is, so the same set can be pasted again elsewhere.
        /// </summary>
        private void ContextMenuRewardGrandChildNode_PasteMedias(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);

            // Pasting needs an existing key, a non-empty clipboard and a Yes answer. Any of these
            // failing leaves the settings and the tree unchanged.
            if (!tesi.HasRewardKey(tr) ||
                copiedTELs.Count <= 0 ||
                MessageBox.Show(
                    T._("Would you like to add the copied media?"),
                    T._("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                ) != DialogResult.Yes
            )
            {
                return;
            }

            // New lines go to the end of the stored list, so their order matches the order in
            // which their nodes are appended below.
            var lines = tesi.GetTwitchRewardLinesFromKey(tr);
            foreach (var tel in copiedTELs)
            {
                // A fresh reward line is made for every paste, so pasting the same clipboard twice
                // gives independent lines. copiedTELs itself is never handed out.
                var line = tel.CopyAsReward();
                lines.Add(line);

                var nodeText2 = T._p("new media node of treeview", "media");
                if (line.HasWeight())
                    nodeText2 += ": " + line.Box + "-" + line.Tag + " (" + line.Weight.ToString() + ")";
                var child = new TreeNodeWithTriggerData<TwitchRewardLine>(
                    nodeText2,
                    line,
                    tr
                )
                {
                    ContextMenuStrip = contextMenuRewardMedia,
                };
                // Each pasted line gets its own node under the selected optional text, with the
                // same label format used when the tree is built.
                treeViewExecLine.SelectedNode.Nodes.Add(child);
            }

            // A single save after all lines are added.
            TrySave();
        }

        /// <summary>
        /// Command twin of the reward paste.
        /// </summary>
        private void ContextMenuCommandGrandChildNode_PasteMedias(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                nodeText = "";
            var tr = new TRTrigger(parentNodeText, nodeText);

            if (!tesi.HasCommandKey(tr) ||
                copiedTELs.Count <= 0 ||
                MessageBox.Show(
                    T._("Would you like to add the copied media?"),
                    T._("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                ) != DialogResult.Yes
            )
            {
                return;
            }

            var lines = tesi.GetTwitchCommandLinesFromKey(tr);
            foreach (var tel in copiedTELs)
            {
                // Command paste mirrors the reward paste, but it converts through CopyAsCommand so
                // that the list gets command lines.
                var line = tel.CopyAsCommand();
                lines.Add(line);

                var nodeText2 = T._p("new media node of treeview", "media");
                if (line.HasWeight())
                    nodeText2 += ": " + line.Box + "-" + line.Tag + " (" + line.Weight.ToString() + ")";
                var child = new TreeNodeWithTriggerData<TwitchCommandLine>(
                    nodeText2,
                    line,
                    tr
                )
                {
                    ContextMenuStrip = contextMenuCommandMedia,
                };
                treeViewExecLine.SelectedNode.Nodes.Add(child);
            }

            TrySave();
        }

        /// <summary>
        /// Removes one named optional text and all its media after a confirmation. The name part of
        /// the key comes from the Parent node.
        /// </summary>
        private void ContextMenuRewardGrandChildNode_RemoveOptionalText(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            // The placeholder node stands for the empty key and cannot be removed here. Only named
            // optional texts are removable.
            if (nodeText == noOptionalText)
                return;
            var tr = new TRTrigger(parentNodeText, nodeText);

            if (tesi.HasRewardKey(tr))
            {
                if (MessageBox.Show(
                        T._("Would you like to remove this optional text?"),
                        T._("Confirmation"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                    ) != DialogResult.Yes
                )
                {
                    return;
                }

                // The key is removed from the settings before the node is removed. The node
                // removal relies on SelectedNode still being the node that was checked.
                tesi.RemoveRewardLine(tr);

                // Removing the node also removes all its media children from the tree.
                treeViewExecLine.SelectedNode.Remove();

                TrySave();
            }
        }

        /// <summary>
        /// Command twin of the reward removal.
        /// </summary>
        private void ContextMenuCommandGrandChildNode_RemoveOptionalText(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            if (treeViewExecLine.SelectedNode.Parent == null)
                return;

            var parentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var nodeText = treeViewExecLine.SelectedNode.Text;
            if (nodeText == noOptionalText)
                return;

            var tr = new TRTrigger(parentNodeText, nodeText);

            if (tesi.HasCommandKey(tr))
            {

                if (MessageBox.Show(
                        T._("Would you like to remove this optional text?"),
                        T._("Confirmation"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                    ) != DialogResult.Yes
                )
                {
                    return;
                }

                tesi.RemoveCommandLine(tr);

                treeViewExecLine.SelectedNode.Remove();

                TrySave();
            }
        }

        /// <summary>
        /// Runs from the reward media menu, which is attached only to reward media nodes. The two
        /// Parent checks keep root and name-level nodes from reaching the cast below.
        /// </summary>
        private void ContextMenuRewardMediaNode_RemoveMedia(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode.Parent == null ||
                treeViewExecLine.SelectedNode.Parent.Parent == null
            )
                return;

            // A media node sits three levels deep: trigger name, then optional text, then media.
            // The key is rebuilt from the two ancestors.
            var greatgrandparentNodeText = treeViewExecLine.SelectedNode.Parent.Parent.Text;
            var grandparentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            // The cast yields the line object that the node and the settings list share, which is
            // what the removal by reference needs.
            var me = (TreeNodeWithTriggerData<TwitchRewardLine>)treeViewExecLine.SelectedNode;

            if (grandparentNodeText == noOptionalText)
                grandparentNodeText = "";
            // For a media node under the placeholder under "Hello", the placeholder maps back to
            // "" and the key is ("Hello", "").
            var tr = new TRTrigger(greatgrandparentNodeText, grandparentNodeText);

            if (tesi.HasRewardKey(tr))
            {

                if (MessageBox.Show(
                        T._("Would you like to remove this media?"),
                        T._("Confirmation"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                    ) != DialogResult.Yes
                )
                {
                    return;
                }

                // The line is removed by reference, using the object the node holds. A value-equal
                // copy elsewhere in the list stays.
                tesi.GetTwitchRewardLinesFromKey(tr).Remove(me.TEL);

                // With the line gone from the list, the node removed here held the last reference
                // the tree had to it.
                treeViewExecLine.SelectedNode.Remove();

                TrySave();
            }
        }

        private void ContextMenuCommandMediaNode_RemoveMedia(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode.Parent == null ||
                treeViewExecLine.SelectedNode.Parent.Parent == null
            )
                return;

            var greatgrandparentNodeText = treeViewExecLine.SelectedNode.Parent.Parent.Text;
            var grandparentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            var me = (TreeNodeWithTriggerData<TwitchCommandLine>)treeViewExecLine.SelectedNode;

            if (grandparentNodeText == noOptionalText)
                grandparentNodeText = "";
            var tr = new TRTrigger(greatgrandparentNodeText, grandparentNodeText);

            if (tesi.HasCommandKey(tr))
            {

                if (MessageBox.Show(
                        T._("Would you like to remove this media?"),
                        T._("Confirmation"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                    ) != DialogResult.Yes
                )
                {
                    return;
                }

                tesi.GetTwitchCommandLinesFromKey(tr).Remove(me.TEL);

                treeViewExecLine.SelectedNode.Remove();

                TrySave();
            }
        }

        /// <summary>
        /// Stores one media line for "Paste this media". The copy keeps the TwitchExecLine form, so
        /// each paste handler converts it to its own line kind.
        /// </summary>
        private void ContextMenuRewardMediaNode_CopyMedium(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode.Parent == null ||
                treeViewExecLine.SelectedNode.Parent.Parent == null
            )
                return;

            var me = (TreeNodeWithTriggerData<TwitchRewardLine>)treeViewExecLine.SelectedNode;

            // A snapshot is stored, so edits made to this media after copying do not change what
            // gets pasted.
            copiedTELone = me.TEL.Copy();
            MessageBox.Show(T._("Copied this media"));
        }

        /// <summary>
        /// Command twin. It writes the same copiedTELone, so a copied command medium can be pasted
        /// onto a reward medium and the reverse.
        /// </summary>
        private void ContextMenuCommandMediaNode_CopyMedium(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode.Parent == null ||
                treeViewExecLine.SelectedNode.Parent.Parent == null
            )
                return;

            var me = (TreeNodeWithTriggerData<TwitchCommandLine>)treeViewExecLine.SelectedNode;

            copiedTELone = me.TEL.Copy();
            MessageBox.Show(T._("Copied this media"));
        }

        /// <summary>
        /// Needs a media node under an existing key, a non-null clipboard and a Yes answer. Any of
        /// them missing leaves the line untouched.
        /// </summary>
        private void ContextMenuRewardMediaNode_PasteMedium(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode.Parent == null ||
                treeViewExecLine.SelectedNode.Parent.Parent == null
            )
                return;

            var greatgrandparentNodeText = treeViewExecLine.SelectedNode.Parent.Parent.Text;
            var grandparentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            if (grandparentNodeText == noOptionalText)
                grandparentNodeText = "";
            var tr = new TRTrigger(greatgrandparentNodeText, grandparentNodeText);

            // Single-media paste overwrites the selected media in place instead of adding a new
            // line.
            if (tesi.HasRewardKey(tr) &&
                copiedTELone != null &&
                MessageBox.Show(
                    T._("Would you like to paste the copied media?"),
                    T._("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                ) == DialogResult.Yes
            )
            {
                // The existing object is updated field by field, so the tree node and the settings
                // list keep pointing at the same instance. Only the fields listed below are taken
                // from the clipboard.
                var me = ((TreeNodeWithTriggerData<TwitchRewardLine>)treeViewExecLine.SelectedNode).TEL;
                // A fresh conversion on each paste keeps copiedTELone itself from being linked to
                // the target, so it can be pasted again.
                var line = copiedTELone.CopyAsReward();

                me.TargetFile = line.TargetFile;
                // Setting TargetFile detects the type from the file, so a text kind is set after it.
                me.ExecType = line.ExecType;
                me.Box = line.Box;
                me.Tag = line.Tag;
                me.Weight = line.Weight;
                me.pos.X = line.pos.X;
                me.pos.Y = line.pos.Y;
                // The position type carries the random-or-fixed choice along with X and Y.
                me.pos.PosType = line.pos.PosType;
                me.MediaVolume = line.MediaVolume;
                me.MediaSize = line.MediaSize;
                me.Delay = line.Delay;
                me.Duration = line.Duration;
                me.AutoStop = line.AutoStop;
                me.GlobalCoolTime = line.GlobalCoolTime;
                me.UserCoolTime = line.UserCoolTime;
                me.RedAuthority = line.RedAuthority;
                // The panel is refreshed from the pasted values. The node label is not rebuilt
                // here.
                TreeViewExecLine_SetValue(line);

                TrySave();
            }
        }

        /// <summary>
        /// Command twin, converting the clipboard with CopyAsCommand.
        /// </summary>
        private void ContextMenuCommandMediaNode_PasteMedium(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode.Parent == null ||
                treeViewExecLine.SelectedNode.Parent.Parent == null
            )
                return;

            var greatgrandparentNodeText = treeViewExecLine.SelectedNode.Parent.Parent.Text;
            var grandparentNodeText = treeViewExecLine.SelectedNode.Parent.Text;
            if (grandparentNodeText == noOptionalText)
                grandparentNodeText = "";
            var tr = new TRTrigger(greatgrandparentNodeText, grandparentNodeText);

            if (tesi.HasCommandKey(tr) &&
                copiedTELone != null &&
                MessageBox.Show(
                    T._("Would you like to paste the copied media?"),
                    T._("Confirmation"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                ) == DialogResult.Yes
            )
            {
                var me = ((TreeNodeWithTriggerData<TwitchCommandLine>)treeViewExecLine.SelectedNode).TEL;
                var line = copiedTELone.CopyAsCommand();

                me.TargetFile = line.TargetFile;
                me.ExecType = line.ExecType;
                me.Box = line.Box;
                me.Tag = line.Tag;
                me.Weight = line.Weight;
                me.pos.X = line.pos.X;
                me.pos.Y = line.pos.Y;
                me.pos.PosType = line.pos.PosType;
                me.MediaVolume = line.MediaVolume;
                me.MediaSize = line.MediaSize;
                me.Delay = line.Delay;
                me.Duration = line.Duration;
                me.AutoStop = line.AutoStop;
                me.GlobalCoolTime = line.GlobalCoolTime;
                me.UserCoolTime = line.UserCoolTime;
                me.RedAuthority = line.RedAuthority;
                TreeViewExecLine_SetValue(line);

                TrySave();
            }
        }

        /// <summary>
        /// Runs from the command root's menu. The new command gets a name node and a placeholder
        /// optional-text node, both with their menus, but no media yet.
        /// </summary>
        private void ContextMenuCommandTopNode_AddCommand(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            // The dialog is opened in command mode through its bool argument.
            var dialog = new TE2TreeViewAddOptionalText(true);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();
            string trName = dialog.KeyText;
            dialog.Dispose();

            // One leading "!" is stripped, so "!hello" is stored as "hello". A lone "!" becomes ""
            // and is rejected below.
            if (trName != "" && trName[0] == '!')
                trName = trName.Substring(1);

            if (trName == "")
                return;

            // The key is made with only a name, for a command that has no optional text yet.
            var tr = new TRTrigger(trName);

            // When the key already exists nothing is added, so entering "!hello" after "hello"
            // exists does nothing, since both give the same name.
            if (!tesi.HasCommandKey(tr))
            {
                tesi.AddCommandLine(tr, new List<TwitchCommandLine>());

                var parent = new TreeNode(trName)
                {
                    ContextMenuStrip = contextMenuCommandChildNode,
                };
                // A new command always starts with one placeholder optional-text node, so media
                // can be added right away.
                var child = new TreeNode(noOptionalText)
                {
                    ContextMenuStrip = contextMenuCommandGrandChildNode,
                };
                parent.Nodes.Add(child);
                topTreeNodeCommand.Nodes.Add(parent);
                // The command is registered so that "Add optional text" on this command can find
                // its node by name.
                commandTreeNodes.Add(trName, parent);

                TrySave();
            }
        }

        /// <summary>
        /// Removes a reward name with every optional text and media under it, without asking for
        /// confirmation.
        /// </summary>
        private void ContextMenuRewardChildNode_RemoveNode(object sender, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            // The name node's text is the trigger name shared by all the keys that belong under
            // it.
            var pTreeNodeText = treeViewExecLine.SelectedNode.Text;

            // Every key whose trigger name matches is removed, covering all optional texts of this
            // reward.
            var trs = tesi.RewardKeys();
            foreach (var tr in trs)
            {
                if (tr.triggerName == pTreeNodeText)
                {
                    var tr2 = new TRTrigger(pTreeNodeText, tr.triggerText);
                    tesi.RemoveRewardLine(tr2);
                }
            }

            // The name is dropped from the lookup so that the same name can be created again
            // later.
            rewardTreeNodes.Remove(pTreeNodeText);
            // Removing the name node also removes its optional-text and media children from the
            // tree.
            treeViewExecLine.SelectedNode.Remove();

            TrySave();
        }

        /// <summary>
        /// Command twin of the reward removal, also without a confirmation.
        /// </summary>
        private void ContextMenuCommandChildNode_RemoveThisCommand(object s, EventArgs e)
        {
            if (treeViewExecLine.SelectedNode == null)
            {
                return;
            }

            var pTreeNodeText = treeViewExecLine.SelectedNode.Text;

            // Removes every optional text belonging to this command from the settings.
            var trs = tesi.CommandKeys();
            foreach (var tr in trs)
            {
                if (tr.triggerName == pTreeNodeText)
                {
                    var tr2 = new TRTrigger(pTreeNodeText, tr.triggerText);
                    tesi.RemoveCommandLine(tr2);
                }
            }

            commandTreeNodes.Remove(pTreeNodeText);
            treeViewExecLine.SelectedNode.Remove();

            TrySave();
        }

        private void TreeViewExecLine_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A mouse click, including a right click, selects the node first. The context-menu
            // handlers then act on the node that was clicked rather than on an earlier selection.
            treeViewExecLine.SelectedNode = e.Node;
        }

        /// <summary>
        /// Only media nodes open the editor. Selecting any other node disables the panel, so stale
        /// values cannot be saved.
        /// </summary>
        private void TreeViewExecLine_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only media nodes carry a line. The cast takes the shared line object, so later saves
            // edit the entry in the settings list directly.
            if (e.Node is TreeNodeWithTriggerData<TwitchRewardLine>)
            {
                TreeViewExecLine_SetValue(((TreeNodeWithTriggerData<TwitchRewardLine>)e.Node).TEL);
            }
            else if (e.Node is TreeNodeWithTriggerData<TwitchCommandLine>)
            {
                TreeViewExecLine_SetValue(((TreeNodeWithTriggerData<TwitchCommandLine>)e.Node).TEL);
            }
            else
            {
                tableLayoutPanelViewerRight.Enabled = false;
            }
        }

        /// <summary>
        /// Loads one line into the editing panel and enables it. A file-based line shows its path
        /// with "File" selected. A Text line shows TargetFile in the text box with index 1.
        /// </summary>
        private void TreeViewExecLine_SetValue(TwitchExecLine tel)
        {
            // The label goes back to black on each load, because the red drive warning is set only
            // when a file is picked in the dialog.
            labelFileSelect.ForeColor = Color.Black;
            tableLayoutPanelViewerRight.Enabled = true;
            // ExecType chooses both which input is shown and the combo index. The indices must
            // match the item order set in L10n. All file-based types fall to the default branch
            // and show the path label.
            switch(tel.ExecType)
            {
                case TELType.Text:
                    labelFileSelect.Text = "";
                    textBoxChatText.Text = tel.TargetFile;
                    comboBoxExecType.SelectedIndex = 1;
                    ExecTypeView(true);
                    break;
                case TELType.ChatToTwitch:
                    labelFileSelect.Text = "";
                    textBoxChatText.Text = tel.TargetFile;
                    comboBoxExecType.SelectedIndex = 2;
                    ExecTypeView(true);
                    break;
                case TELType.OBSScene:
                    labelFileSelect.Text = "";
                    textBoxChatText.Text = tel.TargetFile;
                    comboBoxExecType.SelectedIndex = 3;
                    ExecTypeView(true);
                    break;
                case TELType.OBSTransition:
                    labelFileSelect.Text = "";
                    textBoxChatText.Text = tel.TargetFile;
                    comboBoxExecType.SelectedIndex = 4;
                    ExecTypeView(true);
                    break;
                case TELType.OBSSaveReplay:
                    labelFileSelect.Text = "";
                    textBoxChatText.Text = tel.TargetFile;
                    comboBoxExecType.SelectedIndex = 5;
                    ExecTypeView(true);
                    break;
                default:
                    labelFileSelect.Text = tel.TargetFile;
                    textBoxChatText.Text = "";
                    comboBoxExecType.SelectedIndex = 0;
                    ExecTypeView(false);
                    break;

            }

            textBoxLotteryBoxName.Text = tel.Box;
            textBoxLotteryTagName.Text = tel.Tag;
            // Assigning a NumericUpDown value outside its Minimum and Maximum throws. Stored
            // values must fit the ranges set in InitializeComponent: weight 0–1000, position and
            // size 0–10000, volume 0–100, delay and duration 0–100000000, cooldowns 0–100000.
            numericUpDownLotteryOddsWeight.Value = tel.Weight;

            numericUpDownPositionX.Value = tel.pos.X;
            numericUpDownPositionY.Value = tel.pos.Y;
            // Only RANDOM checks the box. Any other position type shows as fixed.
            checkBoxPositionRandomed.Checked = tel.pos.PosType == TRPosType.RANDOM;
            numericUpDownPositionVolume.Value = tel.MediaVolume;
            numericUpDownPositionSize.Value = tel.MediaSize;
            numericUpDownDelay.Value = tel.Delay;
            numericUpDownDuration.Value = tel.Duration;
            checkBoxAutoStop.Checked = tel.AutoStop;

            numericUpDownCoolTimeGlobal.Value = tel.GlobalCoolTime;
            numericUpDownCoolTimeUser.Value = tel.UserCoolTime;

            // The five flags are copied one by one into the checkboxes, which Save later turns
            // back into a new RedeemAuthorities value.
            var ra = tel.RedAuthority;
            checkBoxUserLevelBroadcaster.Checked = ra.isBroadcaster;
            checkBoxUserLevelFounder.Checked = ra.isFounder;
            checkBoxUserLevelModerator.Checked = ra.isMod;
            checkBoxUserLevelSubscriber.Checked = ra.isSubscriber;
            checkBoxUserLevelVIP.Checked = ra.isVIP;

            // Called last so that the preview matches the line that was just loaded.
            SetPreviewArea(tel);
        }

        /// <summary>
        /// Writes the panel back into the selected media line, rebuilds its label and saves.
        /// Nothing happens when the selection is not a media node.
        /// </summary>
        private void ButtonSaveSetting_Click(object sender, EventArgs e)
        {
            TwitchExecLine me;
            if (treeViewExecLine.SelectedNode is TreeNodeWithTriggerData<TwitchRewardLine>)
                me = ((TreeNodeWithTriggerData<TwitchRewardLine>)treeViewExecLine.SelectedNode).TEL;
            else if (treeViewExecLine.SelectedNode is TreeNodeWithTriggerData<TwitchCommandLine>)
                me = ((TreeNodeWithTriggerData<TwitchCommandLine>)treeViewExecLine.SelectedNode).TEL;
            else
                return;

            string data;
            // Index 0 means a file. The path must exist, or nothing is saved. For a file, setting
            // TargetFile sets ExecType from the file's extension.
            if (comboBoxExecType.SelectedIndex == 0)
            {
                // For a text line switched to File without picking a file, SetValue left this
                // label as "", which fails File.Exists and stops the save with the error box.
                data = labelFileSelect.Text;
                if (!File.Exists(data))
                {
                    MessageBox.Show(T._("error: file not found"));
                    return;
                }
                me.TargetFile = data;
            }
            else
            {
                // For every other index the text box content becomes TargetFile, and the index
                // chooses the type. The case numbers must match the item order in L10n.
                data = textBoxChatText.Text;
                me.TargetFile = data;
                switch(comboBoxExecType.SelectedIndex)
                {
                    case 1:
                        me.ExecType = TELType.Text;
                        break;
                    case 2:
                        me.ExecType = TELType.ChatToTwitch;
                        break;
                    case 3:
                        me.ExecType = TELType.OBSScene;
                        break;
                    case 4:
                        me.ExecType = TELType.OBSTransition;
                        break;
                    case 5:
                        me.ExecType = TELType.OBSSaveReplay;
                        break;
                }
            }
            me.Box                = textBoxLotteryBoxName.Text;
            me.Tag                = textBoxLotteryTagName.Text;
            // Values come from the spin boxes and are therefore already inside their ranges.
            me.Weight             = numericUpDownLotteryOddsWeight.Value;
            me.pos.X              = numericUpDownPositionX.Value;
            me.pos.Y              = numericUpDownPositionY.Value;
            // Any stored position type other than RANDOM is saved back as FIX.
            me.pos.PosType        = checkBoxPositionRandomed.Checked ? TRPosType.RANDOM : TRPosType.FIX;
            me.MediaSize          = numericUpDownPositionSize.Value;
            me.MediaVolume        = numericUpDownPositionVolume.Value;
            me.Delay              = numericUpDownDelay.Value;
            me.Duration           = numericUpDownDuration.Value;
            me.AutoStop           = checkBoxAutoStop.Checked;
            me.GlobalCoolTime     = numericUpDownCoolTimeGlobal.Value;
            me.UserCoolTime       = numericUpDownCoolTimeUser.Value;
            // A new authorities object is built from the five checkboxes, in the order
            // broadcaster, moderator, VIP, founder, subscriber.
            me.RedAuthority       = new RedeemAuthority.RedeemAuthorities(
                checkBoxUserLevelBroadcaster.Checked,
                checkBoxUserLevelModerator.Checked,
                checkBoxUserLevelVIP.Checked,
                checkBoxUserLevelFounder.Checked,
                checkBoxUserLevelSubscriber.Checked
            );

            // The label is rebuilt in the same format as at load time, so a changed box, tag or
            // weight shows immediately.
            var line = T._p("new media node of treeview", "media");
            if (me.HasWeight())
                line += ": " + me.Box + "-" + me.Tag + " (" + me.Weight.ToString() + ")";
            // The rebuilt label goes on the selected node, which is the media node whose line was
            // just written.
            treeViewExecLine.SelectedNode.Text = line;

            // The notice appears only when the save succeeded, and TrySave has already shown the
            // error otherwise.
            if (TrySave())
            {
                ShowFileSaveSuccessedMessage();
            }
        }

        /// <summary>
        /// Shows "File Saved" and arranges for it to be cleared after 1.5 seconds through the
        /// timer.
        /// </summary>
        private void ShowFileSaveSuccessedMessage()
        {
            labelFileSaved.Text = T._("File Saved");
            // A timer is created only when none is pending. Saving again within the 1.5 seconds
            // updates the text but does not restart the countdown.
            if (fileSavedTimer == null)
            {
                fileSavedTimer = new System.Timers.Timer(1500);
                fileSavedTimer.Elapsed += FileSavedTimer_Elapsed;
                // AutoReset is off, so the timer fires once, after 1500 ms.
                fileSavedTimer.AutoReset = false;
                fileSavedTimer.Start();
            }
        }

        private void FileSavedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread. The label and the timer are handled on
            // the UI thread through Invoke.
            Invoke(new MethodInvoker(HideFileSaveSuccessedMessage));
        }

        private void HideFileSaveSuccessedMessage()
        {
            // The timer is disposed and set back to null, so the next save can create a fresh one.
            labelFileSaved.Text = "";
            fileSavedTimer.Stop();
            fileSavedTimer.Dispose();
            fileSavedTimer = null;
        }

        /// <summary>
        /// Picks a file for the selected line. The choice fills only labelFileSelect and the
        /// preview, and Save writes it to the line.
        /// </summary>
        private void ButtonFileSelect_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.RestoreDirectory = true;
                // The dialog starts on the first filter entry, which covers every listed
                // extension.
                ofd.Filter = T._(
                    "Media|*.mpeg;*.webm;*.mp4;*.mp3;*.wav;*.ogg;*.jpg;*.jpeg;*.png;*.gif;*.exe;*.com;*.bat;*.cmd|" +
                    "Movie|*.mpeg;*.webm;*.mp4|" +
                    "Sound|*.mp3;*.wav;*.ogg|" +
                    "Image|*.jpg;*.jpeg;*.png;*.gif|" +
                    "Exec|*.exe;*.com;*.bat;*.cmd")
                ;
                ofd.Multiselect = false;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    labelFileSelect.Text = ofd.FileName;
                    // The label turns red when the chosen file is on a different drive from the
                    // executable, or when its path has no drive letter at all (for example a UNC
                    // path). For "D:\clips\a.mp4" with exeDrive "C", the prefix "D" differs, so
                    // the label turns red. This only warns the user; the path is still accepted.
                    var colon = ofd.FileName.IndexOf(':');
                    if (colon >= 0 && ofd.FileName.Substring(0, colon) == exeDrive)
                        labelFileSelect.ForeColor = Color.Black;
                    else
                        labelFileSelect.ForeColor = Color.Red;
                    SetPreviewArea(labelFileSelect.Text);
                }
            }
        }

        /// <summary>
        /// The player is closed and disposed, and the preview image released, before the form goes
        /// away, so the media file is released.
        /// </summary>
        private void TE2ChatEventListViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            axwmp.URL = "";
            axwmp.close();

            axwmp.Dispose();
            if (pictureBoxPreview.Image != null)
            {
                pictureBoxPreview.Image.Dispose();
                pictureBoxPreview.Image = null;
            }
        }
        
        private void TE2ChatEventListViewer_DragDrop(object sender, DragEventArgs e)
        {
            // A dropped file is taken only while a media node is being edited.
            if (!tableLayoutPanelViewerRight.Enabled)
                return;

            // FileDrop data is an array of paths. DragEnter accepts only drops that carry it.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // The first dropped file that exists and has a recognised type is used, and the rest
            // are ignored. The path is not saved until Save is pressed.
            foreach (var file in files)
            {
                if (File.Exists(file) &&
                    TwitchExecLine.AutoDetectFileType(file) != TELType.NO
                )
                {
                    // Only the label and the preview change. The type combo is not switched, and
                    // Save reads the label only when the combo is on File.
                    labelFileSelect.Text = file;
                    SetPreviewArea(labelFileSelect.Text);
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the effect the drop will show. With None the drop is refused, so DragDrop sees only
        /// file drops. AllowDrop is set in InitializeComponent.
        /// </summary>
        private void TE2ChatEventListViewer_DragEnter(object sender, DragEventArgs e)
        {

            //ドラッグされているデータがファイルだけを受け付けることにする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, which fires only when the user picks an item, not
        /// when SetValue sets SelectedIndex in code. SetValue therefore calls ExecTypeView itself.
        /// </summary>
        private void ExecTypeChanged(object sender, EventArgs e)
        {
            // Index 0 (File) shows the path label and the picker button. Every other type shows
            // the text box.
            if (comboBoxExecType.SelectedIndex == 0)
            {
                ExecTypeView(false);
            }
            else
            {
                ExecTypeView(true);
            }
        }

        /// <summary>
        /// true shows the text input, false shows the file controls.
        /// </summary>
        private void ExecTypeView(bool b)
        {
            if (b)
            {
                labelFileSelect.Visible = false;
                buttonFileSelect.Visible = false;
                textBoxChatText.Visible = true;
            }
            else
            {
                labelFileSelect.Visible = true;
                buttonFileSelect.Visible = true;
                textBoxChatText.Visible = false;
            }
        }

        private void TE2CELVButtonDelay_Click(object sender, EventArgs e)
        {
            // The bool argument chooses the dialog mode: true for the millisecond fields (delay,
            // duration), false for the second-based cooldowns. The value is written back only when
            // the dialog was not cancelled.
            using (var dtf = new TE2Decimal2Time(numericUpDownDelay.Value, true))
            {
                dtf.StartPosition = FormStartPosition.CenterParent;
                // Canceled decides whether SecData is written back. The spin box then takes the
                // dialog's value, which must fit its Maximum of 100000000 or the assignment
                // throws.
                dtf.ShowDialog();
                if (!dtf.Canceled)
                    numericUpDownDelay.Value = dtf.SecData;
                dtf.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// Same as the delay handler, in the millisecond mode, for the duration spin box.
        /// </summary>
        private void TE2CELVButtonDuration_Click(object sender, EventArgs e)
        {
            using (var dtf = new TE2Decimal2Time(numericUpDownDuration.Value, true))
            {
                dtf.StartPosition = FormStartPosition.CenterParent;
                dtf.ShowDialog();
                if (!dtf.Canceled)
                    numericUpDownDuration.Value = dtf.SecData;
                dtf.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// Global cooldown, opened in the second-based mode. A returned value must fit the spin box
        /// Maximum of 100000.
        /// </summary>
        private void TE2CELVButtonGlobalCT_Click(object sender, EventArgs e)
        {
            using (var dtf = new TE2Decimal2Time(numericUpDownCoolTimeGlobal.Value, false))
            {
                dtf.StartPosition = FormStartPosition.CenterParent;
                dtf.ShowDialog();
                if (!dtf.Canceled)
                    numericUpDownCoolTimeGlobal.Value = dtf.SecData;
                dtf.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// User cooldown, in the same second-based mode and with the same 100000 limit as the
        /// global one.
        /// </summary>
        private void TE2CELVButtonUserCT_Click(object sender, EventArgs e)
        {
            using (var dtf = new TE2Decimal2Time(numericUpDownCoolTimeUser.Value, false))
            {
                dtf.StartPosition = FormStartPosition.CenterParent;
                dtf.ShowDialog();
                if (!dtf.Canceled)
                    numericUpDownCoolTimeUser.Value = dtf.SecData;
                dtf.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// Standard Form dispose: components first when disposing, then the base class, which
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout puts the tree in the left column at about 29% and the editing panel in the
        /// right at about 71%. The right panel's rows, from top to bottom, are file, lottery,
        /// position, timer, cooldown, user level and preview. Only the preview row stretches.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TE2ChatEventListViewer));
            tableLayoutPanel1 = new TableLayoutPanel();
            treeViewExecLine = new TreeView();
            tableLayoutPanelViewerRight = new TableLayoutPanel();
            groupBoxFileName = new GroupBox();
            textBoxChatText = new TextBox();
            comboBoxExecType = new ComboBox();
            labelFileSaved = new Label();
            buttonSaveSetting = new Button();
            labelFileSelect = new Label();
            buttonFileSelect = new Button();
            groupBoxPosition = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            labelPositionX = new Label();
            labelPositionY = new Label();
            labelPositionRandomed = new Label();
            numericUpDownPositionX = new NumericUpDown();
            numericUpDownPositionY = new NumericUpDown();
            checkBoxPositionRandomed = new CheckBox();
            labelPositionSize = new Label();
            numericUpDownPositionSize = new NumericUpDown();
            labelPositionVolume = new Label();
            numericUpDownPositionVolume = new NumericUpDown();
            groupBoxTimer = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            labelDelay = new Label();
            labelDuration = new Label();
            labelAutoStop = new Label();
            numericUpDownDelay = new NumericUpDown();
            numericUpDownDuration = new NumericUpDown();
            checkBoxAutoStop = new CheckBox();
            TE2CELVButtonDelay = new Button();
            TE2CELVButtonDuration = new Button();
            groupBoxPreview = new GroupBox();
            axwmp = new AxWMPLib.AxWindowsMediaPlayer();
            pictureBoxPreview = new PictureBox();
            groupBoxCoolTime = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            labelCoolTimeGlobal = new Label();
            labelCoolTimeUser = new Label();
            numericUpDownCoolTimeGlobal = new NumericUpDown();
            numericUpDownCoolTimeUser = new NumericUpDown();
            TE2CELVButtonGlobalCT = new Button();
            TE2CELVButtonUserCT = new Button();
            groupBoxBoxAndTag = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            labelLotteryBox = new Label();
            labelLotteryTag = new Label();
            labelLotteryOddsWeight = new Label();
            textBoxLotteryBoxName = new TextBox();
            textBoxLotteryTagName = new TextBox();
            numericUpDownLotteryOddsWeight = new NumericUpDown();
            groupBoxUserLevel = new GroupBox();
            tableLayoutPanelUserLevel = new TableLayoutPanel();
            checkBoxUserLevelBroadcaster = new CheckBox();
            checkBoxUserLevelModerator = new CheckBox();
            checkBoxUserLevelVIP = new CheckBox();
            checkBoxUserLevelFounder = new CheckBox();
            checkBoxUserLevelSubscriber = new CheckBox();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanelViewerRight.SuspendLayout();
            groupBoxFileName.SuspendLayout();
            groupBoxPosition.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)numericUpDownPositionX).BeginInit();
            ((ISupportInitialize)numericUpDownPositionY).BeginInit();
            ((ISupportInitialize)numericUpDownPositionSize).BeginInit();
            ((ISupportInitialize)numericUpDownPositionVolume).BeginInit();
            groupBoxTimer.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)numericUpDownDelay).BeginInit();
            ((ISupportInitialize)numericUpDownDuration).BeginInit();
            groupBoxPreview.SuspendLayout();
            ((ISupportInitialize)axwmp).BeginInit();
            ((ISupportInitialize)pictureBoxPreview).BeginInit();
            groupBoxCoolTime.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)numericUpDownCoolTimeGlobal).BeginInit();
            ((ISupportInitialize)numericUpDownCoolTimeUser).BeginInit();
            groupBoxBoxAndTag.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)numericUpDownLotteryOddsWeight).BeginInit();
            groupBoxUserLevel.SuspendLayout();
            tableLayoutPanelUserLevel.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.31258F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.68742F));
            tableLayoutPanel1.Controls.Add(treeViewExecLine, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanelViewerRight, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 816F));
            tableLayoutPanel1.Size = new Size(774, 816);
            tableLayoutPanel1.TabIndex = 0;

            treeViewExecLine.Dock = DockStyle.Fill;
            treeViewExecLine.Location = new Point(3, 3);
            treeViewExecLine.Name = "treeViewExecLine";
            treeViewExecLine.Size = new Size(220, 810);
            treeViewExecLine.TabIndex = 0;
            treeViewExecLine.AfterSelect += TreeViewExecLine_AfterSelect;
            treeViewExecLine.NodeMouseClick += TreeViewExecLine_NodeMouseClick;

            tableLayoutPanelViewerRight.ColumnCount = 1;
            tableLayoutPanelViewerRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelViewerRight.Controls.Add(groupBoxFileName, 0, 0);
            tableLayoutPanelViewerRight.Controls.Add(groupBoxPosition, 0, 2);
            tableLayoutPanelViewerRight.Controls.Add(groupBoxTimer, 0, 3);
            tableLayoutPanelViewerRight.Controls.Add(groupBoxPreview, 0, 6);
            tableLayoutPanelViewerRight.Controls.Add(groupBoxCoolTime, 0, 4);
            tableLayoutPanelViewerRight.Controls.Add(groupBoxBoxAndTag, 0, 1);
            tableLayoutPanelViewerRight.Controls.Add(groupBoxUserLevel, 0, 5);
            tableLayoutPanelViewerRight.Dock = DockStyle.Fill;
            tableLayoutPanelViewerRight.Location = new Point(229, 3);
            tableLayoutPanelViewerRight.Name = "tableLayoutPanelViewerRight";
            tableLayoutPanelViewerRight.RowCount = 7;
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 93F));
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 93F));
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 71F));
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            tableLayoutPanelViewerRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelViewerRight.Size = new Size(542, 810);
            tableLayoutPanelViewerRight.TabIndex = 1;

            groupBoxFileName.Controls.Add(textBoxChatText);
            groupBoxFileName.Controls.Add(comboBoxExecType);
            groupBoxFileName.Controls.Add(labelFileSaved);
            groupBoxFileName.Controls.Add(buttonSaveSetting);
            groupBoxFileName.Controls.Add(labelFileSelect);
            groupBoxFileName.Controls.Add(buttonFileSelect);
            groupBoxFileName.Dock = DockStyle.Fill;
            groupBoxFileName.Location = new Point(3, 3);
            groupBoxFileName.Name = "groupBoxFileName";
            groupBoxFileName.Size = new Size(536, 74);
            groupBoxFileName.TabIndex = 0;
            groupBoxFileName.TabStop = false;
            groupBoxFileName.Text = "filename";

            textBoxChatText.Location = new Point(6, 20);
            textBoxChatText.Name = "textBoxChatText";
            textBoxChatText.Size = new Size(367, 19);
            textBoxChatText.TabIndex = 5;
            textBoxChatText.Visible = false;

            comboBoxExecType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxExecType.FormattingEnabled = true;
            comboBoxExecType.Location = new Point(8, 47);
            comboBoxExecType.Name = "comboBoxExecType";
            comboBoxExecType.Size = new Size(163, 20);
            comboBoxExecType.TabIndex = 4;
            comboBoxExecType.SelectionChangeCommitted += ExecTypeChanged;

            labelFileSaved.AutoSize = true;
            labelFileSaved.ForeColor = SystemColors.Highlight;
            labelFileSaved.Location = new Point(375, 50);
            labelFileSaved.Name = "labelFileSaved";
            labelFileSaved.Size = new Size(0, 12);
            labelFileSaved.TabIndex = 3;

            buttonSaveSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSaveSetting.Location = new Point(256, 45);
            buttonSaveSetting.Name = "buttonSaveSetting";
            buttonSaveSetting.Size = new Size(113, 23);
            buttonSaveSetting.TabIndex = 2;
            buttonSaveSetting.Text = "save this options";
            buttonSaveSetting.UseVisualStyleBackColor = true;
            buttonSaveSetting.Click += ButtonSaveSetting_Click;

            labelFileSelect.AutoEllipsis = true;
            labelFileSelect.AutoSize = true;
            labelFileSelect.Location = new Point(6, 23);
            labelFileSelect.Name = "labelFileSelect";
            labelFileSelect.Size = new Size(11, 12);
            labelFileSelect.TabIndex = 1;
            labelFileSelect.Text = "...";

            buttonFileSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonFileSelect.Location = new Point(177, 45);
            buttonFileSelect.Name = "buttonFileSelect";
            buttonFileSelect.Size = new Size(75, 23);
            buttonFileSelect.TabIndex = 0;
            buttonFileSelect.Text = "file select";
            buttonFileSelect.UseVisualStyleBackColor = true;
            buttonFileSelect.Click += ButtonFileSelect_Click;

            groupBoxPosition.Controls.Add(tableLayoutPanel3);
            groupBoxPosition.Dock = DockStyle.Fill;
            groupBoxPosition.Location = new Point(3, 176);
            groupBoxPosition.Name = "groupBoxPosition";
            groupBoxPosition.Size = new Size(536, 144);
            groupBoxPosition.TabIndex = 1;
            groupBoxPosition.TabStop = false;
            groupBoxPosition.Text = "Position";

            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(labelPositionX, 0, 0);
            tableLayoutPanel3.Controls.Add(labelPositionY, 0, 1);
            tableLayoutPanel3.Controls.Add(labelPositionRandomed, 0, 2);
            tableLayoutPanel3.Controls.Add(numericUpDownPositionX, 1, 0);
            tableLayoutPanel3.Controls.Add(numericUpDownPositionY, 1, 1);
            tableLayoutPanel3.Controls.Add(checkBoxPositionRandomed, 1, 2);
            tableLayoutPanel3.Controls.Add(labelPositionSize, 0, 3);
            tableLayoutPanel3.Controls.Add(numericUpDownPositionSize, 1, 3);
            tableLayoutPanel3.Controls.Add(labelPositionVolume, 0, 4);
            tableLayoutPanel3.Controls.Add(numericUpDownPositionVolume, 1, 4);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 15);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25.00062F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25.00062F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25.00062F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 24.99813F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new Size(530, 126);
            tableLayoutPanel3.TabIndex = 0;

            labelPositionX.Anchor = AnchorStyles.Right;
            labelPositionX.AutoSize = true;
            labelPositionX.Location = new Point(122, 7);
            labelPositionX.Name = "labelPositionX";
            labelPositionX.Size = new Size(35, 12);
            labelPositionX.TabIndex = 0;
            labelPositionX.Text = "pos-x";

            labelPositionY.Anchor = AnchorStyles.Right;
            labelPositionY.AutoSize = true;
            labelPositionY.Location = new Point(122, 33);
            labelPositionY.Name = "labelPositionY";
            labelPositionY.Size = new Size(35, 12);
            labelPositionY.TabIndex = 1;
            labelPositionY.Text = "pos-y";

            labelPositionRandomed.Anchor = AnchorStyles.Right;
            labelPositionRandomed.AutoSize = true;
            labelPositionRandomed.Location = new Point(79, 59);
            labelPositionRandomed.Name = "labelPositionRandomed";
            labelPositionRandomed.Size = new Size(78, 12);
            labelPositionRandomed.TabIndex = 2;
            labelPositionRandomed.Text = "pos-randomed";

            numericUpDownPositionX.Anchor = AnchorStyles.Left;
            numericUpDownPositionX.Location = new Point(163, 3);
            numericUpDownPositionX.Maximum = 10000M;
            numericUpDownPositionX.Name = "numericUpDownPositionX";
            numericUpDownPositionX.Size = new Size(120, 19);
            numericUpDownPositionX.TabIndex = 3;
            numericUpDownPositionX.ThousandsSeparator = true;

            numericUpDownPositionY.Anchor = AnchorStyles.Left;
            numericUpDownPositionY.Location = new Point(163, 29);
            numericUpDownPositionY.Maximum = 10000M;
            numericUpDownPositionY.Name = "numericUpDownPositionY";
            numericUpDownPositionY.Size = new Size(120, 19);
            numericUpDownPositionY.TabIndex = 4;
            numericUpDownPositionY.ThousandsSeparator = true;

            checkBoxPositionRandomed.Anchor = AnchorStyles.Left;
            checkBoxPositionRandomed.AutoSize = true;
            checkBoxPositionRandomed.Location = new Point(163, 58);
            checkBoxPositionRandomed.Name = "checkBoxPositionRandomed";
            checkBoxPositionRandomed.Size = new Size(15, 14);
            checkBoxPositionRandomed.TabIndex = 5;
            checkBoxPositionRandomed.UseVisualStyleBackColor = true;

            labelPositionSize.Anchor = AnchorStyles.Right;
            labelPositionSize.AutoSize = true;
            labelPositionSize.Location = new Point(132, 85);
            labelPositionSize.Name = "labelPositionSize";
            labelPositionSize.Size = new Size(25, 12);
            labelPositionSize.TabIndex = 6;
            labelPositionSize.Text = "size";

            numericUpDownPositionSize.Location = new Point(163, 81);
            numericUpDownPositionSize.Maximum = 10000M;
            numericUpDownPositionSize.Name = "numericUpDownPositionSize";
            numericUpDownPositionSize.Size = new Size(120, 19);
            numericUpDownPositionSize.TabIndex = 7;

            labelPositionVolume.Anchor = AnchorStyles.Right;
            labelPositionVolume.AutoSize = true;
            labelPositionVolume.Location = new Point(116, 109);
            labelPositionVolume.Name = "labelPositionVolume";
            labelPositionVolume.Size = new Size(41, 12);
            labelPositionVolume.TabIndex = 8;
            labelPositionVolume.Text = "volume";

            numericUpDownPositionVolume.Location = new Point(163, 107);
            numericUpDownPositionVolume.Name = "numericUpDownPositionVolume";
            numericUpDownPositionVolume.Size = new Size(120, 19);
            numericUpDownPositionVolume.TabIndex = 9;

            groupBoxTimer.Controls.Add(tableLayoutPanel2);
            groupBoxTimer.Dock = DockStyle.Fill;
            groupBoxTimer.Location = new Point(3, 326);
            groupBoxTimer.Name = "groupBoxTimer";
            groupBoxTimer.Size = new Size(536, 87);
            groupBoxTimer.TabIndex = 2;
            groupBoxTimer.TabStop = false;
            groupBoxTimer.Text = "Timer";

            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 161F));
            tableLayoutPanel2.Controls.Add(labelDelay, 0, 0);
            tableLayoutPanel2.Controls.Add(labelDuration, 0, 1);
            tableLayoutPanel2.Controls.Add(labelAutoStop, 0, 2);
            tableLayoutPanel2.Controls.Add(numericUpDownDelay, 1, 0);
            tableLayoutPanel2.Controls.Add(numericUpDownDuration, 1, 1);
            tableLayoutPanel2.Controls.Add(checkBoxAutoStop, 1, 2);
            tableLayoutPanel2.Controls.Add(TE2CELVButtonDelay, 2, 0);
            tableLayoutPanel2.Controls.Add(TE2CELVButtonDuration, 2, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 15);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel2.Size = new Size(530, 69);
            tableLayoutPanel2.TabIndex = 0;

            labelDelay.Anchor = AnchorStyles.Right;
            labelDelay.AutoSize = true;
            labelDelay.Location = new Point(125, 5);
            labelDelay.Name = "labelDelay";
            labelDelay.Size = new Size(32, 12);
            labelDelay.TabIndex = 0;
            labelDelay.Text = "delay";

            labelDuration.Anchor = AnchorStyles.Right;
            labelDuration.AutoSize = true;
            labelDuration.Location = new Point(111, 28);
            labelDuration.Name = "labelDuration";
            labelDuration.Size = new Size(46, 12);
            labelDuration.TabIndex = 1;
            labelDuration.Text = "duration";

            labelAutoStop.Anchor = AnchorStyles.Right;
            labelAutoStop.AutoSize = true;
            labelAutoStop.Location = new Point(104, 51);
            labelAutoStop.Name = "labelAutoStop";
            labelAutoStop.Size = new Size(53, 12);
            labelAutoStop.TabIndex = 2;
            labelAutoStop.Text = "auto stop";

            numericUpDownDelay.Anchor = AnchorStyles.Left;
            numericUpDownDelay.Location = new Point(163, 3);
            numericUpDownDelay.Maximum = 100000000M;
            numericUpDownDelay.Name = "numericUpDownDelay";
            numericUpDownDelay.Size = new Size(120, 19);
            numericUpDownDelay.TabIndex = 3;
            numericUpDownDelay.ThousandsSeparator = true;

            numericUpDownDuration.Anchor = AnchorStyles.Left;
            numericUpDownDuration.Location = new Point(163, 26);
            numericUpDownDuration.Maximum = 100000000M;
            numericUpDownDuration.Name = "numericUpDownDuration";
            numericUpDownDuration.Size = new Size(120, 19);
            numericUpDownDuration.TabIndex = 4;
            numericUpDownDuration.ThousandsSeparator = true;

            checkBoxAutoStop.Anchor = AnchorStyles.Left;
            checkBoxAutoStop.AutoSize = true;
            checkBoxAutoStop.Location = new Point(163, 49);
            checkBoxAutoStop.Name = "checkBoxAutoStop";
            checkBoxAutoStop.Size = new Size(180, 16);
            checkBoxAutoStop.TabIndex = 5;
            checkBoxAutoStop.Text = "only work with movie /  sound";
            checkBoxAutoStop.UseVisualStyleBackColor = true;

            TE2CELVButtonDelay.Location = new Point(372, 3);
            TE2CELVButtonDelay.Name = "TE2CELVButtonDelay";
            TE2CELVButtonDelay.Size = new Size(75, 17);
            TE2CELVButtonDelay.TabIndex = 6;
            TE2CELVButtonDelay.Text = "delay";
            TE2CELVButtonDelay.UseVisualStyleBackColor = true;
            TE2CELVButtonDelay.Click += TE2CELVButtonDelay_Click;

            TE2CELVButtonDuration.Location = new Point(372, 26);
            TE2CELVButtonDuration.Name = "TE2CELVButtonDuration";
            TE2CELVButtonDuration.Size = new Size(75, 17);
            TE2CELVButtonDuration.TabIndex = 7;
            TE2CELVButtonDuration.Text = "duration";
            TE2CELVButtonDuration.UseVisualStyleBackColor = true;
            TE2CELVButtonDuration.Click += TE2CELVButtonDuration_Click;

            groupBoxPreview.Controls.Add(axwmp);
            groupBoxPreview.Controls.Add(pictureBoxPreview);
            groupBoxPreview.Dock = DockStyle.Fill;
            groupBoxPreview.Location = new Point(3, 542);
            groupBoxPreview.Name = "groupBoxPreview";
            groupBoxPreview.Size = new Size(536, 265);
            groupBoxPreview.TabIndex = 3;
            groupBoxPreview.TabStop = false;
            groupBoxPreview.Text = "preview";

            axwmp.Dock = DockStyle.Fill;
            axwmp.Enabled = true;
            axwmp.Location = new Point(3, 15);
            axwmp.Name = "axwmp";
            axwmp.OcxState = (AxHost.State)resources.GetObject("axwmp.OcxState");
            axwmp.Size = new Size(530, 247);
            axwmp.TabIndex = 1;
            axwmp.Visible = false;

            pictureBoxPreview.Dock = DockStyle.Fill;
            pictureBoxPreview.Location = new Point(3, 15);
            pictureBoxPreview.Name = "pictureBoxPreview";
            pictureBoxPreview.Size = new Size(530, 247);
            pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxPreview.TabIndex = 0;
            pictureBoxPreview.TabStop = false;

            groupBoxCoolTime.Controls.Add(tableLayoutPanel4);
            groupBoxCoolTime.Dock = DockStyle.Fill;
            groupBoxCoolTime.Location = new Point(3, 419);
            groupBoxCoolTime.Name = "groupBoxCoolTime";
            groupBoxCoolTime.Size = new Size(536, 65);
            groupBoxCoolTime.TabIndex = 4;
            groupBoxCoolTime.TabStop = false;
            groupBoxCoolTime.Text = "cooltime";

            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 161F));
            tableLayoutPanel4.Controls.Add(labelCoolTimeGlobal, 0, 0);
            tableLayoutPanel4.Controls.Add(labelCoolTimeUser, 0, 1);
            tableLayoutPanel4.Controls.Add(numericUpDownCoolTimeGlobal, 1, 0);
            tableLayoutPanel4.Controls.Add(numericUpDownCoolTimeUser, 1, 1);
            tableLayoutPanel4.Controls.Add(TE2CELVButtonGlobalCT, 2, 0);
            tableLayoutPanel4.Controls.Add(TE2CELVButtonUserCT, 2, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 15);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Size = new Size(530, 47);
            tableLayoutPanel4.TabIndex = 0;

            labelCoolTimeGlobal.Anchor = AnchorStyles.Right;
            labelCoolTimeGlobal.AutoSize = true;
            labelCoolTimeGlobal.Location = new Point(75, 5);
            labelCoolTimeGlobal.Name = "labelCoolTimeGlobal";
            labelCoolTimeGlobal.Size = new Size(82, 12);
            labelCoolTimeGlobal.TabIndex = 0;
            labelCoolTimeGlobal.Text = "global cooltime";

            labelCoolTimeUser.Anchor = AnchorStyles.Right;
            labelCoolTimeUser.AutoSize = true;
            labelCoolTimeUser.Location = new Point(83, 29);
            labelCoolTimeUser.Name = "labelCoolTimeUser";
            labelCoolTimeUser.Size = new Size(74, 12);
            labelCoolTimeUser.TabIndex = 1;
            labelCoolTimeUser.Text = "user cooltime";

            numericUpDownCoolTimeGlobal.Anchor = AnchorStyles.Left;
            numericUpDownCoolTimeGlobal.Location = new Point(163, 3);
            numericUpDownCoolTimeGlobal.Maximum = 100000M;
            numericUpDownCoolTimeGlobal.Name = "numericUpDownCoolTimeGlobal";
            numericUpDownCoolTimeGlobal.Size = new Size(120, 19);
            numericUpDownCoolTimeGlobal.TabIndex = 2;
            numericUpDownCoolTimeGlobal.ThousandsSeparator = true;

            numericUpDownCoolTimeUser.Anchor = AnchorStyles.Left;
            numericUpDownCoolTimeUser.Location = new Point(163, 26);
            numericUpDownCoolTimeUser.Maximum = 100000M;
            numericUpDownCoolTimeUser.Name = "numericUpDownCoolTimeUser";
            numericUpDownCoolTimeUser.Size = new Size(120, 19);
            numericUpDownCoolTimeUser.TabIndex = 3;
            numericUpDownCoolTimeUser.ThousandsSeparator = true;

            TE2CELVButtonGlobalCT.Location = new Point(372, 3);
            TE2CELVButtonGlobalCT.Name = "TE2CELVButtonGlobalCT";
            TE2CELVButtonGlobalCT.Size = new Size(75, 17);
            TE2CELVButtonGlobalCT.TabIndex = 4;
            TE2CELVButtonGlobalCT.Text = "gct";
            TE2CELVButtonGlobalCT.UseVisualStyleBackColor = true;
            TE2CELVButtonGlobalCT.Click += TE2CELVButtonGlobalCT_Click;

            TE2CELVButtonUserCT.Location = new Point(372, 26);
            TE2CELVButtonUserCT.Name = "TE2CELVButtonUserCT";
            TE2CELVButtonUserCT.Size = new Size(75, 18);
            TE2CELVButtonUserCT.TabIndex = 5;
            TE2CELVButtonUserCT.Text = "uct";
            TE2CELVButtonUserCT.UseVisualStyleBackColor = true;
            TE2CELVButtonUserCT.Click += TE2CELVButtonUserCT_Click;

            groupBoxBoxAndTag.Controls.Add(tableLayoutPanel5);
            groupBoxBoxAndTag.Dock = DockStyle.Fill;
            groupBoxBoxAndTag.Location = new Point(3, 83);
            groupBoxBoxAndTag.Name = "groupBoxBoxAndTag";
            groupBoxBoxAndTag.Size = new Size(536, 87);
            groupBoxBoxAndTag.TabIndex = 5;
            groupBoxBoxAndTag.TabStop = false;
            groupBoxBoxAndTag.Text = "box and tag";

            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(labelLotteryBox, 0, 0);
            tableLayoutPanel5.Controls.Add(labelLotteryTag, 0, 1);
            tableLayoutPanel5.Controls.Add(labelLotteryOddsWeight, 0, 2);
            tableLayoutPanel5.Controls.Add(textBoxLotteryBoxName, 1, 0);
            tableLayoutPanel5.Controls.Add(textBoxLotteryTagName, 1, 1);
            tableLayoutPanel5.Controls.Add(numericUpDownLotteryOddsWeight, 1, 2);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 15);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel5.Size = new Size(530, 69);
            tableLayoutPanel5.TabIndex = 0;

            labelLotteryBox.Anchor = AnchorStyles.Right;
            labelLotteryBox.AutoSize = true;
            labelLotteryBox.Location = new Point(66, 5);
            labelLotteryBox.Name = "labelLotteryBox";
            labelLotteryBox.Size = new Size(91, 12);
            labelLotteryBox.TabIndex = 0;
            labelLotteryBox.Text = "lottery box name";

            labelLotteryTag.Anchor = AnchorStyles.Right;
            labelLotteryTag.AutoSize = true;
            labelLotteryTag.Location = new Point(68, 27);
            labelLotteryTag.Name = "labelLotteryTag";
            labelLotteryTag.Size = new Size(89, 12);
            labelLotteryTag.TabIndex = 1;
            labelLotteryTag.Text = "lottery tag name";

            labelLotteryOddsWeight.Anchor = AnchorStyles.Right;
            labelLotteryOddsWeight.AutoSize = true;
            labelLotteryOddsWeight.Location = new Point(54, 51);
            labelLotteryOddsWeight.Name = "labelLotteryOddsWeight";
            labelLotteryOddsWeight.Size = new Size(103, 12);
            labelLotteryOddsWeight.TabIndex = 2;
            labelLotteryOddsWeight.Text = "lottery odds weight";

            textBoxLotteryBoxName.Location = new Point(163, 3);
            textBoxLotteryBoxName.Name = "textBoxLotteryBoxName";
            textBoxLotteryBoxName.Size = new Size(120, 19);
            textBoxLotteryBoxName.TabIndex = 3;

            textBoxLotteryTagName.Location = new Point(163, 25);
            textBoxLotteryTagName.Name = "textBoxLotteryTagName";
            textBoxLotteryTagName.Size = new Size(120, 19);
            textBoxLotteryTagName.TabIndex = 4;

            numericUpDownLotteryOddsWeight.Location = new Point(163, 48);
            numericUpDownLotteryOddsWeight.Maximum = 1000M;
            numericUpDownLotteryOddsWeight.Name = "numericUpDownLotteryOddsWeight";
            numericUpDownLotteryOddsWeight.Size = new Size(120, 19);
            numericUpDownLotteryOddsWeight.TabIndex = 5;

            groupBoxUserLevel.Controls.Add(tableLayoutPanelUserLevel);
            groupBoxUserLevel.Dock = DockStyle.Fill;
            groupBoxUserLevel.Location = new Point(3, 490);
            groupBoxUserLevel.Name = "groupBoxUserLevel";
            groupBoxUserLevel.Size = new Size(536, 46);
            groupBoxUserLevel.TabIndex = 6;
            groupBoxUserLevel.TabStop = false;
            groupBoxUserLevel.Text = "userlevel";

            tableLayoutPanelUserLevel.ColumnCount = 5;
            tableLayoutPanelUserLevel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelUserLevel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelUserLevel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelUserLevel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelUserLevel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelUserLevel.Controls.Add(checkBoxUserLevelBroadcaster, 0, 0);
            tableLayoutPanelUserLevel.Controls.Add(checkBoxUserLevelModerator, 1, 0);
            tableLayoutPanelUserLevel.Controls.Add(checkBoxUserLevelVIP, 2, 0);
            tableLayoutPanelUserLevel.Controls.Add(checkBoxUserLevelFounder, 3, 0);
            tableLayoutPanelUserLevel.Controls.Add(checkBoxUserLevelSubscriber, 4, 0);
            tableLayoutPanelUserLevel.Dock = DockStyle.Fill;
            tableLayoutPanelUserLevel.Location = new Point(3, 15);
            tableLayoutPanelUserLevel.Name = "tableLayoutPanelUserLevel";
            tableLayoutPanelUserLevel.RowCount = 1;
            tableLayoutPanelUserLevel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelUserLevel.Size = new Size(530, 28);
            tableLayoutPanelUserLevel.TabIndex = 0;

            checkBoxUserLevelBroadcaster.Anchor = AnchorStyles.Left;
            checkBoxUserLevelBroadcaster.AutoSize = true;
            checkBoxUserLevelBroadcaster.Location = new Point(3, 6);
            checkBoxUserLevelBroadcaster.Name = "checkBoxUserLevelBroadcaster";
            checkBoxUserLevelBroadcaster.Size = new Size(84, 16);
            checkBoxUserLevelBroadcaster.TabIndex = 0;
            checkBoxUserLevelBroadcaster.Text = "broadcaster";
            checkBoxUserLevelBroadcaster.UseVisualStyleBackColor = true;

            checkBoxUserLevelModerator.Anchor = AnchorStyles.Left;
            checkBoxUserLevelModerator.AutoSize = true;
            checkBoxUserLevelModerator.Location = new Point(109, 6);
            checkBoxUserLevelModerator.Name = "checkBoxUserLevelModerator";
            checkBoxUserLevelModerator.Size = new Size(75, 16);
            checkBoxUserLevelModerator.TabIndex = 1;
            checkBoxUserLevelModerator.Text = "moderator";
            checkBoxUserLevelModerator.UseVisualStyleBackColor = true;

            checkBoxUserLevelVIP.Anchor = AnchorStyles.Left;
            checkBoxUserLevelVIP.AutoSize = true;
            checkBoxUserLevelVIP.Location = new Point(215, 6);
            checkBoxUserLevelVIP.Name = "checkBoxUserLevelVIP";
            checkBoxUserLevelVIP.Size = new Size(39, 16);
            checkBoxUserLevelVIP.TabIndex = 2;
            checkBoxUserLevelVIP.Text = "vip";
            checkBoxUserLevelVIP.UseVisualStyleBackColor = true;

            checkBoxUserLevelFounder.Anchor = AnchorStyles.Left;
            checkBoxUserLevelFounder.AutoSize = true;
            checkBoxUserLevelFounder.Location = new Point(321, 6);
            checkBoxUserLevelFounder.Name = "checkBoxUserLevelFounder";
            checkBoxUserLevelFounder.Size = new Size(62, 16);
            checkBoxUserLevelFounder.TabIndex = 3;
            checkBoxUserLevelFounder.Text = "founder";
            checkBoxUserLevelFounder.UseVisualStyleBackColor = true;

            checkBoxUserLevelSubscriber.Anchor = AnchorStyles.Left;
            checkBoxUserLevelSubscriber.AutoSize = true;
            checkBoxUserLevelSubscriber.Location = new Point(427, 6);
            checkBoxUserLevelSubscriber.Name = "checkBoxUserLevelSubscriber";
            checkBoxUserLevelSubscriber.Size = new Size(77, 16);
            checkBoxUserLevelSubscriber.TabIndex = 4;
            checkBoxUserLevelSubscriber.Text = "subscriber";
            checkBoxUserLevelSubscriber.UseVisualStyleBackColor = true;

            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(774, 816);
            Controls.Add(tableLayoutPanel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(790, 855);
            Name = "TE2ChatEventListViewer";
            Text = "TE2ChatEventListViewer";
            FormClosing += TE2ChatEventListViewer_FormClosing;
            DragDrop += TE2ChatEventListViewer_DragDrop;
            DragEnter += TE2ChatEventListViewer_DragEnter;

            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanelViewerRight.ResumeLayout(false);
            groupBoxFileName.ResumeLayout(false);
            groupBoxFileName.PerformLayout();
            groupBoxPosition.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)numericUpDownPositionX).EndInit();
            ((ISupportInitialize)numericUpDownPositionY).EndInit();
            ((ISupportInitialize)numericUpDownPositionSize).EndInit();
            ((ISupportInitialize)numericUpDownPositionVolume).EndInit();
            groupBoxTimer.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)numericUpDownDelay).EndInit();
            ((ISupportInitialize)numericUpDownDuration).EndInit();
            groupBoxPreview.ResumeLayout(false);
            ((ISupportInitialize)axwmp).EndInit();
            ((ISupportInitialize)pictureBoxPreview).EndInit();
            groupBoxCoolTime.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)numericUpDownCoolTimeGlobal).EndInit();
            ((ISupportInitialize)numericUpDownCoolTimeUser).EndInit();
            groupBoxBoxAndTag.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)numericUpDownLotteryOddsWeight).EndInit();
            groupBoxUserLevel.ResumeLayout(false);
            tableLayoutPanelUserLevel.ResumeLayout(false);
            tableLayoutPanelUserLevel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
