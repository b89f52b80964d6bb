/*
 * Asks for one line of text, worded either as a command or as optional text, and returns it in
 * KeyText. OK stores the box's text and Cancel stores an empty string. Closing with the window's
 * close box leaves KeyText null.
 */
using System;
using System.Windows.Forms;

namespace NorveZa
{
    public partial class TE2TreeViewAddOptionalText : Form
    {
        private bool asCommand;

        public string KeyText { get; set; }

        public TE2TreeViewAddOptionalText()
        {
            InitializeComponent();
            // This must follow InitializeComponent because it overwrites the designer's captions.
            // The parameterless constructor leaves asCommand false, which gives the optional-text
            // wording.
            L10n();
        }
        public TE2TreeViewAddOptionalText(bool asc)
        {
            asCommand = asc;
            InitializeComponent();
            L10n();
        }

        private void L10n()
        {
            if (asCommand)
            {
                Text = T._p("TE2TreeViewAddOptionalText", "new command");
                labelTE2TVAOT.Text = T._p("TE2TreeViewAddOptionalText", "command");
            }
            else
            {
                Text = T._p("TE2TreeViewAddOptionalText", "new optional text");
                labelTE2TVAOT.Text = T._p("TE2TreeViewAddOptionalText", "optional text");
            }
            buttonCancelTE2TVAOT.Text = T._p("TE2TreeViewAddOptionalText", "cancel");
        }

        private void ButtonCancelTE2TVAOT_Click(object sender, EventArgs e)
        {
            KeyText = "";
            Close();
        }

        private void ButtonOKTE2TVAOT_Click(object sender, EventArgs e)
        {
            KeyText = textBoxTE2TVAOT.Text;
            Close();
        }
    }
}
