/*
 * Shows import progress in a fixed tool window with a label, a bar that moves by one per step, and
 * an OK button that stays disabled until EnableEnd fills the bar. The constructor builds the
 * controls first and then replaces the title, label and button texts with those from the loaded
 * language file. Where the file has no entry, the built-in English texts stay. Callers set the
 * maximum, step once per unit of work, and then either reset the bar after a rollback or end it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Honeywell.ValveTool
{
	/// <summary>
	/// Small dialog with a progress bar that CCreateDatabase drives while it imports a CSV file.
	/// Its texts come from the language file's DlgProgress section.
	/// </summary>
	public class CProgressDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.Button btProgressEnd;
		/// <summary>
		/// Source of the language file and its attribute names; it must not be null, because
		/// InitializeControls uses it at once.
		/// </summary>
		private CUtility m_cuUtility = null;

		public CProgressDlg(Control cParent, CUtility cUtility)
		{
			m_cuUtility = cUtility;
			InitializeComponent();
			// Must follow InitializeComponent, because the translation keys are the control Names
			// and the fallbacks are their designer texts.
			InitializeControls();
		}

		private void InitializeComponent()
		{
			this.lblProgress = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.btProgressEnd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProgress
			// 
			this.lblProgress.Location = new System.Drawing.Point(12, 12);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(316, 20);
			this.lblProgress.Text = "The product data are installed ...";
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(12, 38);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(316, 22);
			this.pbProgress.Step = 1;
			// 
			// btProgressEnd
			// 
			this.btProgressEnd.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btProgressEnd.Enabled = false;
			this.btProgressEnd.Location = new System.Drawing.Point(253, 70);
			this.btProgressEnd.Name = "btProgressEnd";
			this.btProgressEnd.Size = new System.Drawing.Size(75, 24);
			this.btProgressEnd.Text = "OK";
			this.btProgressEnd.Click += new System.EventHandler(this.btProgressEnd_Click);
			// 
			// CProgressDlg
			// 
			this.ClientSize = new System.Drawing.Size(340, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btProgressEnd,
																		  this.pbProgress,
																		  this.lblProgress});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CProgressDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}

		private void InitializeControls()
		{
			this.Text = Translate(m_cuUtility.GetXMLAttrib().m_strAttributTitle, this.Text);
			lblProgress.Text = Translate(lblProgress.Name, lblProgress.Text);
			btProgressEnd.Text = Translate(btProgressEnd.Name, btProgressEnd.Text);
		}

		private string Translate(string strTextNameToTranslate, string strOriginalValue)
		{
			ArrayList arlText = new ArrayList();

			// On success, the text at PROGRESS_XML_TEXT_LINE of the returned rows is used; with no
			// file loaded or no entry, the original text stays.
			if(m_cuUtility.GetActualXML() != null && m_cuUtility.GetActualXML().GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.PROGRESS,
				m_cuUtility.GetXMLAttrib().m_strAttributMain, strTextNameToTranslate, m_cuUtility.GetXMLAttrib().m_strAttributControl, "", ref arlText))
				return arlText[CUtility.CApplicationConstants.PROGRESS_XML_TEXT_LINE].ToString();

			return strOriginalValue;
		}

		public void SetMax(int iMax)
		{
			// Clamped so that the maximum never falls below the minimum; SetMax(-5) with minimum 0
			// gives 0.
			pbProgress.Maximum = Math.Max(iMax, pbProgress.Minimum);
		}

		public void SetNextProgressStep()
		{
			// With maximum 3, a fourth call leaves the bar at 3.
			if(pbProgress.Value < pbProgress.Maximum)
				pbProgress.PerformStep();
		}

		/// <summary>
		/// The import was rolled back: the bar goes back to its start.
		/// </summary>
		public void UndoProgressProcess()
		{
			pbProgress.Value = pbProgress.Minimum;
		}

		/// <summary>
		/// The import is done: the bar is full and the dialog may be ended.
		/// </summary>
		public void EnableEnd()
		{
			pbProgress.Value = pbProgress.Maximum;
			btProgressEnd.Enabled = true;
		}

		private void btProgressEnd_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
