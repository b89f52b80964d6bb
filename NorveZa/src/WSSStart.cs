/*
 * Hosts a loopback-only WebSocket server whose single service at "/" relays every received message
 * to all connected sessions. WSSettings is the serialisable port record. WSSettingsInfo pairs it
 * with a save path, loads and saves it as XML with DataContractSerializer, and writes a one-line
 * script that gives the port to pages. Both WSServer constructors start listening at once.
 */
using System;
using System.Text;
using WebSocketSharp.Server;
using WebSocketSharp;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;

namespace NorveZa
{
	public class WSServer
	{
		WebSocketServer wss = null;
		int port = 56542;

		public WSServer()
		{
			StartServer(port);
		}

		public WSServer(int portnum)
		{
			port = portnum;
			StartServer(port);
		}

		public void StartServer(int pn)
		{
			// Calling StartServer again stops the running server before it creates a new one.
			if (wss != null)
			{
				StopServer();
			}
			// Bound to loopback, so only clients on this machine can connect.
			wss = new WebSocketServer(System.Net.IPAddress.Loopback, pn);

			wss.AddWebSocketService<WSSEcho>("/");
			try
			{
				wss.Start();
			}
			catch (Exception err)
			{
				throw err;
			}
		}

		// 終了処理(メッセージ受信待受けループを終了させる)
		public void StopServer()
		{
			wss.Stop();
			wss = null;
		}
	}

	public class WSSEcho : WebSocketBehavior
	{
		// メッセージ受信時の動作
		protected override void OnMessage(MessageEventArgs e)
		{
			// Broadcast reaches every open session, the sender included.
			Sessions.Broadcast(e.Data);
		}
	}

	/// <summary>
	/// The empty namespace keeps the XML free of a namespace: a WSSettings root element with a Port
	/// child.
	/// </summary>
	[DataContract(Namespace = "")]
	[Serializable]
	public class WSSettings
	{
		[DataMember]
		public int Port { get; set; }

		public WSSettings()
		{
			Port = 56543;
		}

		public WSSettings(int p)
		{
			Port = p;
		}
	}

	public class WSSettingsInfo
	{
		WSSettings wsset = new WSSettings(56543);

		/// <summary>
		/// A relative path, resolved against the process's current directory.
		/// </summary>
		string savefile = "./websocketserver.xml";

		public WSSettingsInfo() { }

		public WSSettingsInfo(int port)
		{
			wsset.Port = port;
		}

		public WSSettingsInfo(string file)
		{
			savefile = file;
		}

		public WSSettingsInfo(int port, string file)
		{
			wsset.Port = port;
			savefile = file;
		}

		public int Port
		{
			get { return wsset.Port; }
			set { wsset.Port = value; }
		}

		/// <summary>
		/// A missing file returns false and keeps the current settings; a successful read replaces
		/// wsset and makes filename the target of later Save calls.
		/// </summary>
		public bool LoadFrom(string filename)
		{
			if (!File.Exists(filename)) return false;

			XmlReader xr = null;

			try
			{
				DataContractSerializer serializer = new DataContractSerializer(typeof(WSSettings));
				xr = System.Xml.XmlReader.Create(filename);
				wsset = (WSSettings)serializer.ReadObject(xr);
				xr.Close();
				savefile = filename;
				return true;
			}
			catch (Exception err)
			{
				throw err;
			}
			finally
			{
				if (xr != null) xr.Close();
			}
		}

		public bool Load()
		{
			return LoadFrom(savefile);
		}

		/// <summary>
		/// SaveAs creates the file if it is missing, then overwrites it as UTF-8 without a
		/// byte-order mark.
		/// </summary>
		public void SaveAs(string filename)
		{
			if (!File.Exists(filename) && filename != "")
				File.Create(filename).Close();

			XmlWriter xw = null;

			try
			{
				DataContractSerializer serializer = new DataContractSerializer(typeof(WSSettings));
				XmlWriterSettings xs
				= new XmlWriterSettings();
				xs.Encoding = new UTF8Encoding(false);
				xw = XmlWriter.Create(filename, xs);
				serializer.WriteObject(xw, wsset);
				xw.Close();
				return;
			}
			catch (Exception err)
			{
				throw err;
			}
			finally
			{
				if (xw != null) xw.Close();
			}
		}

		public void Save()
		{
			if (!File.Exists(savefile) && savefile != "") File.Create(savefile).Close();
			if (File.Exists(savefile))
			{
				SaveAs(savefile);
			}
			else
			{
				throw new FileNotFoundException();
			}
		}

		/// <summary>
		/// Overwrites the file with one line, for example "var internalWebSocketPort = 56543;";
		/// Encoding.UTF8 here writes a byte-order mark, unlike SaveAs.
		/// </summary>
		public void WriteWebSocketJsPort(string filename)
		{
			if (!File.Exists(filename) && filename != "") File.Create(filename).Close();

			StreamWriter sw = null;

			try
			{
				using (sw = new StreamWriter(filename, false, Encoding.UTF8))
				{
					sw.Write("var internalWebSocketPort = " + this.Port.ToString() + ";");
					sw.Close();
					sw = null;
				}
				return;
			}
			catch (Exception err)
			{
				throw err;
			}
			finally
			{
				if (sw != null) sw.Close();
			}
		}

	}
}
