// Stand-in for AxWMPLib.AxWindowsMediaPlayer, the ActiveX wrapper of the Windows Media Player
// control that the SM unit page (SX2000System.SMUnit) uses to play event-message WAV files.
// Windows Media Player does not exist here, so this plain control keeps the members the page
// calls and plays the file through System.Media.SoundPlayer. Like the real player, which
// reports playback problems through events rather than exceptions, it ignores files or sound
// devices that cannot be played.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
	public class AxWindowsMediaPlayer : Control, ISupportInitialize
	{
		private System.Media.SoundPlayer m_Player = new System.Media.SoundPlayer();
		private string m_URL = "";

		public AxWindowsMediaPlayer()
		{
			settings = new WMPSettings();
			Ctlcontrols = new WMPControls(this);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Persisted state of the ActiveX control; kept, not used.</summary>
		public AxHost.State OcxState { get; set; }

		public bool Ctlenabled { get; set; }

		public WMPSettings settings { get; private set; }

		public WMPControls Ctlcontrols { get; private set; }

		/// <summary>File to play; an empty string releases the current file.</summary>
		public string URL
		{
			get { return m_URL; }
			set
			{
				m_URL = value ?? "";
				if (m_URL.Length == 0)
				{
					Stop();
				}
			}
		}

		private void Play()
		{
			try
			{
				m_Player.SoundLocation = m_URL;
				m_Player.Play();
			}
			catch (System.Exception)
			{
			}
		}

		private void Stop()
		{
			try
			{
				m_Player.Stop();
			}
			catch (System.Exception)
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Player.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>The player's settings (WMPLib.IWMPSettings); only autoStart is used.</summary>
		public class WMPSettings
		{
			public bool autoStart { get; set; }
		}

		/// <summary>The player's transport controls (WMPLib.IWMPControls).</summary>
		public class WMPControls
		{
			private AxWindowsMediaPlayer m_Owner;

			internal WMPControls(AxWindowsMediaPlayer owner)
			{
				m_Owner = owner;
			}

			public void play()
			{
				m_Owner.Play();
			}

			public void stop()
			{
				m_Owner.Stop();
			}
		}
	}
}
