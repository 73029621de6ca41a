// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which needs COM and is not
// here. It plays nothing: it shows the URL it was handed, with the members that Form1 uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
	public class AxWindowsMediaPlayer : Label, ISupportInitialize
	{
		public AxWindowsMediaPlayer()
		{
			BorderStyle = BorderStyle.FixedSingle;
			TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}

		public AxHost.State OcxState { get; set; }

		public string URL {
			get { return Text; }
			set { Text = value; }
		}

		public PlayerControls Ctlcontrols { get; } = new PlayerControls();

		public void close()
		{
			URL = "";
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		// The player's controls: there is no player here, so play starts nothing.
		public class PlayerControls
		{
			public void play() { }
		}
	}
}
