/*
 * A dialog for choosing the internal WebSocket port. After it closes, the caller reads PortNumber
 * and canceled.
 */
using System;
using System.Windows.Forms;
using NGettext;

namespace NorveZa
{
	public partial class WebsocketPort : Form
	{
		public int PortNumber = 1024;
		/// <summary>
		/// Starts true, so closing the window without OK counts as a cancel.
		/// </summary>
		public bool canceled = true;
		public WebsocketPort(int nowPort)
		{
			InitializeComponent();
			L10n();

			this.PortNumber = nowPort;
			// NumericUpDown only accepts 1024 to 65535, so any other nowPort throws here.
			this.numericUpDownWSPort.Value = nowPort;
		}

		public void L10n()
		{
			this.Text = T._p("port number for internal WebSocket server", "WebSocket Port Number");
			this.labelWSPort.Text = T._p("port number for internal WebSocket server", "Port number");
			this.buttonWSPortOK.Text = T._p("port number for internal WebSocket server", "OK");
			this.buttonWSPortCancel.Text = T._p("port number for internal WebSocket server", "Cancel");
		}

		private void ButtonWSPortOK_Click(object sender, EventArgs e)
		{
			canceled = false;
			// Value is already within that range, so the conversion to int cannot overflow.
			this.PortNumber = decimal.ToInt32(numericUpDownWSPort.Value);
			this.Close();
		}

		private void ButtonWSPortCancel_Click(object sender, EventArgs e)
		{
			canceled = true;
			this.Close();
		}

	}
}
