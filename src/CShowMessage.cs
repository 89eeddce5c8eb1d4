using System.Windows.Forms;

namespace Honeywell.ValveTool
{
	/// <summary>
	/// Shows the program's messages. While the topmost splash screen is up, the message is owned
	/// by it, so that it stands in front of the splash and the user can answer it.
	/// </summary>
	public class CShowMessage
	{
		private CSplashScreen m_cSplash = null;

		public CShowMessage(CSplashScreen control)
		{
			m_cSplash = control;
		}

		public DialogResult ShowMessageBox(string strText, string strCaption, MessageBoxButtons mbButtons, MessageBoxIcon mbIcon)
		{
			if(m_cSplash != null && !m_cSplash.IsDisposed && m_cSplash.IsRunning())
				return MessageBox.Show(m_cSplash, strText, strCaption, mbButtons, mbIcon);

			return MessageBox.Show(strText, strCaption, mbButtons, mbIcon);
		}
	}
}
