#pragma warning disable 1591

namespace Honeywell.ValveTool.Database_Explorer
{
    public class CLoginDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private CUtility                                                               m_cuUtility        = null;
        private Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML    m_clXML    = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        public CLoginDlg(CUtility                                                                       cUtility, 
                         Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML            clXML)
        {
            m_cuUtility             = cUtility;
            m_clXML                 = clXML;

            InitializeComponent();

            isAlright();
        }

        public string GetServerName()
        {
            if (txtServer.Text == null || txtServer.Text == "")
            {
                return "";
            }
            else
            {
                return txtServer.Text;
            }
        }

        public string GetUserName()
        {
            if (txtLogin.Text == null || txtLogin.Text == "")
            {
                return "";
            }
            else
            {
                return txtLogin.Text;
            }
        }

        public string GetPassword()
        {
            if (txtPassword.Text == null || txtPassword.Text == "")
            {
                return "";
            }
            else
            {
                return txtPassword.Text;
            }
        }

        public void isAlright()
        {
            btOk.Enabled = false;

            if (GetServerName() != "" && GetUserName() != "")
            {
                btOk.Enabled = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager m_rm = new System.Resources.ResourceManager(typeof(CLoginDlg));
            this.lblServer = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.AccessibleDescription = ((string)(m_rm.GetObject("lblServer.AccessibleDescription")));
            this.lblServer.AccessibleName = ((string)(m_rm.GetObject("lblServer.AccessibleName")));
            this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("lblServer.Anchor")));
            this.lblServer.AutoSize = ((bool)(m_rm.GetObject("lblServer.AutoSize")));
            this.lblServer.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("lblServer.Dock")));
            this.lblServer.Enabled = ((bool)(m_rm.GetObject("lblServer.Enabled")));
            this.lblServer.Font = ((System.Drawing.Font)(m_rm.GetObject("lblServer.Font")));
            this.lblServer.Image = ((System.Drawing.Image)(m_rm.GetObject("lblServer.Image")));
            this.lblServer.ImageAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("lblServer.ImageAlign")));
            this.lblServer.ImageIndex = ((int)(m_rm.GetObject("lblServer.ImageIndex")));
            this.lblServer.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("lblServer.ImeMode")));
            this.lblServer.Location = ((System.Drawing.Point)(m_rm.GetObject("lblServer.Location")));
            this.lblServer.Name = "lblServer";
            this.lblServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("lblServer.RightToLeft")));
            this.lblServer.Size = ((System.Drawing.Size)(m_rm.GetObject("lblServer.Size")));
            this.lblServer.TabIndex = ((int)(m_rm.GetObject("lblServer.TabIndex")));
            this.lblServer.Text = m_rm.GetString("lblServer.Text");
            this.lblServer.TextAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("lblServer.TextAlign")));
            this.lblServer.Visible = ((bool)(m_rm.GetObject("lblServer.Visible")));
            // 
            // lblUser
            // 
            this.lblUser.AccessibleDescription = ((string)(m_rm.GetObject("lblUser.AccessibleDescription")));
            this.lblUser.AccessibleName = ((string)(m_rm.GetObject("lblUser.AccessibleName")));
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("lblUser.Anchor")));
            this.lblUser.AutoSize = ((bool)(m_rm.GetObject("lblUser.AutoSize")));
            this.lblUser.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("lblUser.Dock")));
            this.lblUser.Enabled = ((bool)(m_rm.GetObject("lblUser.Enabled")));
            this.lblUser.Font = ((System.Drawing.Font)(m_rm.GetObject("lblUser.Font")));
            this.lblUser.Image = ((System.Drawing.Image)(m_rm.GetObject("lblUser.Image")));
            this.lblUser.ImageAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("lblUser.ImageAlign")));
            this.lblUser.ImageIndex = ((int)(m_rm.GetObject("lblUser.ImageIndex")));
            this.lblUser.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("lblUser.ImeMode")));
            this.lblUser.Location = ((System.Drawing.Point)(m_rm.GetObject("lblUser.Location")));
            this.lblUser.Name = "lblUser";
            this.lblUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("lblUser.RightToLeft")));
            this.lblUser.Size = ((System.Drawing.Size)(m_rm.GetObject("lblUser.Size")));
            this.lblUser.TabIndex = ((int)(m_rm.GetObject("lblUser.TabIndex")));
            this.lblUser.Text = m_rm.GetString("lblUser.Text");
            this.lblUser.TextAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("lblUser.TextAlign")));
            this.lblUser.Visible = ((bool)(m_rm.GetObject("lblUser.Visible")));
            // 
            // lblPassword
            // 
            this.lblPassword.AccessibleDescription = ((string)(m_rm.GetObject("lblPassword.AccessibleDescription")));
            this.lblPassword.AccessibleName = ((string)(m_rm.GetObject("lblPassword.AccessibleName")));
            this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("lblPassword.Anchor")));
            this.lblPassword.AutoSize = ((bool)(m_rm.GetObject("lblPassword.AutoSize")));
            this.lblPassword.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("lblPassword.Dock")));
            this.lblPassword.Enabled = ((bool)(m_rm.GetObject("lblPassword.Enabled")));
            this.lblPassword.Font = ((System.Drawing.Font)(m_rm.GetObject("lblPassword.Font")));
            this.lblPassword.Image = ((System.Drawing.Image)(m_rm.GetObject("lblPassword.Image")));
            this.lblPassword.ImageAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("lblPassword.ImageAlign")));
            this.lblPassword.ImageIndex = ((int)(m_rm.GetObject("lblPassword.ImageIndex")));
            this.lblPassword.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("lblPassword.ImeMode")));
            this.lblPassword.Location = ((System.Drawing.Point)(m_rm.GetObject("lblPassword.Location")));
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("lblPassword.RightToLeft")));
            this.lblPassword.Size = ((System.Drawing.Size)(m_rm.GetObject("lblPassword.Size")));
            this.lblPassword.TabIndex = ((int)(m_rm.GetObject("lblPassword.TabIndex")));
            this.lblPassword.Text = m_rm.GetString("lblPassword.Text");
            this.lblPassword.TextAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("lblPassword.TextAlign")));
            this.lblPassword.Visible = ((bool)(m_rm.GetObject("lblPassword.Visible")));
            // 
            // txtServer
            // 
            this.txtServer.AccessibleDescription = ((string)(m_rm.GetObject("txtServer.AccessibleDescription")));
            this.txtServer.AccessibleName = ((string)(m_rm.GetObject("txtServer.AccessibleName")));
            this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("txtServer.Anchor")));
            this.txtServer.AutoSize = ((bool)(m_rm.GetObject("txtServer.AutoSize")));
            this.txtServer.BackgroundImage = ((System.Drawing.Image)(m_rm.GetObject("txtServer.BackgroundImage")));
            this.txtServer.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("txtServer.Dock")));
            this.txtServer.Enabled = ((bool)(m_rm.GetObject("txtServer.Enabled")));
            this.txtServer.Font = ((System.Drawing.Font)(m_rm.GetObject("txtServer.Font")));
            this.txtServer.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("txtServer.ImeMode")));
            this.txtServer.Location = ((System.Drawing.Point)(m_rm.GetObject("txtServer.Location")));
            this.txtServer.MaxLength = ((int)(m_rm.GetObject("txtServer.MaxLength")));
            this.txtServer.Multiline = ((bool)(m_rm.GetObject("txtServer.Multiline")));
            this.txtServer.Name = "txtServer";
            this.txtServer.PasswordChar = ((char)(m_rm.GetObject("txtServer.PasswordChar")));
            this.txtServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("txtServer.RightToLeft")));
            this.txtServer.ScrollBars = ((System.Windows.Forms.ScrollBars)(m_rm.GetObject("txtServer.ScrollBars")));
            this.txtServer.Size = ((System.Drawing.Size)(m_rm.GetObject("txtServer.Size")));
            this.txtServer.TabIndex = ((int)(m_rm.GetObject("txtServer.TabIndex")));
            this.txtServer.Text = m_rm.GetString("txtServer.Text");
            this.txtServer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(m_rm.GetObject("txtServer.TextAlign")));
            this.txtServer.Visible = ((bool)(m_rm.GetObject("txtServer.Visible")));
            this.txtServer.WordWrap = ((bool)(m_rm.GetObject("txtServer.WordWrap")));
            this.txtServer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtServer_KeyDown);
            this.txtServer.TextChanged += new System.EventHandler(this.txtServer_TextChanged);
            // 
            // txtLogin
            // 
            this.txtLogin.AccessibleDescription = ((string)(m_rm.GetObject("txtLogin.AccessibleDescription")));
            this.txtLogin.AccessibleName = ((string)(m_rm.GetObject("txtLogin.AccessibleName")));
            this.txtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("txtLogin.Anchor")));
            this.txtLogin.AutoSize = ((bool)(m_rm.GetObject("txtLogin.AutoSize")));
            this.txtLogin.BackgroundImage = ((System.Drawing.Image)(m_rm.GetObject("txtLogin.BackgroundImage")));
            this.txtLogin.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("txtLogin.Dock")));
            this.txtLogin.Enabled = ((bool)(m_rm.GetObject("txtLogin.Enabled")));
            this.txtLogin.Font = ((System.Drawing.Font)(m_rm.GetObject("txtLogin.Font")));
            this.txtLogin.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("txtLogin.ImeMode")));
            this.txtLogin.Location = ((System.Drawing.Point)(m_rm.GetObject("txtLogin.Location")));
            this.txtLogin.MaxLength = ((int)(m_rm.GetObject("txtLogin.MaxLength")));
            this.txtLogin.Multiline = ((bool)(m_rm.GetObject("txtLogin.Multiline")));
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.PasswordChar = ((char)(m_rm.GetObject("txtLogin.PasswordChar")));
            this.txtLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("txtLogin.RightToLeft")));
            this.txtLogin.ScrollBars = ((System.Windows.Forms.ScrollBars)(m_rm.GetObject("txtLogin.ScrollBars")));
            this.txtLogin.Size = ((System.Drawing.Size)(m_rm.GetObject("txtLogin.Size")));
            this.txtLogin.TabIndex = ((int)(m_rm.GetObject("txtLogin.TabIndex")));
            this.txtLogin.Text = m_rm.GetString("txtLogin.Text");
            this.txtLogin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(m_rm.GetObject("txtLogin.TextAlign")));
            this.txtLogin.Visible = ((bool)(m_rm.GetObject("txtLogin.Visible")));
            this.txtLogin.WordWrap = ((bool)(m_rm.GetObject("txtLogin.WordWrap")));
            this.txtLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLogin_KeyDown);
            this.txtLogin.TextChanged += new System.EventHandler(this.txtLogin_TextChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.AccessibleDescription = ((string)(m_rm.GetObject("txtPassword.AccessibleDescription")));
            this.txtPassword.AccessibleName = ((string)(m_rm.GetObject("txtPassword.AccessibleName")));
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("txtPassword.Anchor")));
            this.txtPassword.AutoSize = ((bool)(m_rm.GetObject("txtPassword.AutoSize")));
            this.txtPassword.BackgroundImage = ((System.Drawing.Image)(m_rm.GetObject("txtPassword.BackgroundImage")));
            this.txtPassword.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("txtPassword.Dock")));
            this.txtPassword.Enabled = ((bool)(m_rm.GetObject("txtPassword.Enabled")));
            this.txtPassword.Font = ((System.Drawing.Font)(m_rm.GetObject("txtPassword.Font")));
            this.txtPassword.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("txtPassword.ImeMode")));
            this.txtPassword.Location = ((System.Drawing.Point)(m_rm.GetObject("txtPassword.Location")));
            this.txtPassword.MaxLength = ((int)(m_rm.GetObject("txtPassword.MaxLength")));
            this.txtPassword.Multiline = ((bool)(m_rm.GetObject("txtPassword.Multiline")));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = ((char)(m_rm.GetObject("txtPassword.PasswordChar")));
            this.txtPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("txtPassword.RightToLeft")));
            this.txtPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(m_rm.GetObject("txtPassword.ScrollBars")));
            this.txtPassword.Size = ((System.Drawing.Size)(m_rm.GetObject("txtPassword.Size")));
            this.txtPassword.TabIndex = ((int)(m_rm.GetObject("txtPassword.TabIndex")));
            this.txtPassword.Text = m_rm.GetString("txtPassword.Text");
            this.txtPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(m_rm.GetObject("txtPassword.TextAlign")));
            this.txtPassword.Visible = ((bool)(m_rm.GetObject("txtPassword.Visible")));
            this.txtPassword.WordWrap = ((bool)(m_rm.GetObject("txtPassword.WordWrap")));
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // btOk
            // 
            this.btOk.AccessibleDescription = ((string)(m_rm.GetObject("btOk.AccessibleDescription")));
            this.btOk.AccessibleName = ((string)(m_rm.GetObject("btOk.AccessibleName")));
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("btOk.Anchor")));
            this.btOk.BackgroundImage = ((System.Drawing.Image)(m_rm.GetObject("btOk.BackgroundImage")));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("btOk.Dock")));
            this.btOk.Enabled = ((bool)(m_rm.GetObject("btOk.Enabled")));
            this.btOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(m_rm.GetObject("btOk.FlatStyle")));
            this.btOk.Font = ((System.Drawing.Font)(m_rm.GetObject("btOk.Font")));
            this.btOk.Image = ((System.Drawing.Image)(m_rm.GetObject("btOk.Image")));
            this.btOk.ImageAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("btOk.ImageAlign")));
            this.btOk.ImageIndex = ((int)(m_rm.GetObject("btOk.ImageIndex")));
            this.btOk.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("btOk.ImeMode")));
            this.btOk.Location = ((System.Drawing.Point)(m_rm.GetObject("btOk.Location")));
            this.btOk.Name = "btOk";
            this.btOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("btOk.RightToLeft")));
            this.btOk.Size = ((System.Drawing.Size)(m_rm.GetObject("btOk.Size")));
            this.btOk.TabIndex = ((int)(m_rm.GetObject("btOk.TabIndex")));
            this.btOk.Text = m_rm.GetString("btOk.Text");
            this.btOk.TextAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("btOk.TextAlign")));
            this.btOk.Visible = ((bool)(m_rm.GetObject("btOk.Visible")));
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = ((string)(m_rm.GetObject("btCancel.AccessibleDescription")));
            this.btCancel.AccessibleName = ((string)(m_rm.GetObject("btCancel.AccessibleName")));
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("btCancel.Anchor")));
            this.btCancel.BackgroundImage = ((System.Drawing.Image)(m_rm.GetObject("btCancel.BackgroundImage")));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("btCancel.Dock")));
            this.btCancel.Enabled = ((bool)(m_rm.GetObject("btCancel.Enabled")));
            this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(m_rm.GetObject("btCancel.FlatStyle")));
            this.btCancel.Font = ((System.Drawing.Font)(m_rm.GetObject("btCancel.Font")));
            this.btCancel.Image = ((System.Drawing.Image)(m_rm.GetObject("btCancel.Image")));
            this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("btCancel.ImageAlign")));
            this.btCancel.ImageIndex = ((int)(m_rm.GetObject("btCancel.ImageIndex")));
            this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("btCancel.ImeMode")));
            this.btCancel.Location = ((System.Drawing.Point)(m_rm.GetObject("btCancel.Location")));
            this.btCancel.Name = "btCancel";
            this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("btCancel.RightToLeft")));
            this.btCancel.Size = ((System.Drawing.Size)(m_rm.GetObject("btCancel.Size")));
            this.btCancel.TabIndex = ((int)(m_rm.GetObject("btCancel.TabIndex")));
            this.btCancel.Text = m_rm.GetString("btCancel.Text");
            this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(m_rm.GetObject("btCancel.TextAlign")));
            this.btCancel.Visible = ((bool)(m_rm.GetObject("btCancel.Visible")));
            // 
            // CLoginDlg
            // 
            this.AcceptButton = this.btOk;
            this.AccessibleDescription = ((string)(m_rm.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(m_rm.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(m_rm.GetObject("$this.Anchor")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(m_rm.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(m_rm.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(m_rm.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(m_rm.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(m_rm.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btCancel;
            this.ClientSize = ((System.Drawing.Size)(m_rm.GetObject("$this.ClientSize")));
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                 this.btCancel,
                                                                 this.btOk,
                                                                 this.txtPassword,
                                                                 this.txtLogin,
                                                                 this.txtServer,
                                                                 this.lblPassword,
                                                                 this.lblUser,
                                                                 this.lblServer});
            this.Dock = ((System.Windows.Forms.DockStyle)(m_rm.GetObject("$this.Dock")));
            this.Enabled = ((bool)(m_rm.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(m_rm.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(m_rm.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(m_rm.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(m_rm.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(m_rm.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(m_rm.GetObject("$this.MinimumSize")));
            this.Name = "CLoginDlg";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(m_rm.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(m_rm.GetObject("$this.StartPosition")));
            this.Text = m_rm.GetString("$this.Text");
            this.Visible = ((bool)(m_rm.GetObject("$this.Visible")));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CLoginDlg_KeyDown);
            this.Load += new System.EventHandler(this.CLoginDlg_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void txtServer_TextChanged(object sender, System.EventArgs e)
        {
            isAlright();
        }

        private void txtLogin_TextChanged(object sender, System.EventArgs e)
        {
            isAlright();        
        }

        private void CLoginDlg_Load(object sender, System.EventArgs e)
        {
            InitializeControls();
        }

        //Method to initialize language of controls (field, label,...)
        //with the content of the Control_Text XML file
        private void InitializeControls()
        {
            this.Text = Translate(m_cuUtility.GetXMLAttrib().m_strAttributTitle, this.Text);

            btOk.Text = Translate(btOk.Name.ToString(), btOk.Text);
            btCancel.Text = Translate(btCancel.Name.ToString(), btCancel.Text);
            lblServer.Text = Translate(lblServer.Name.ToString(), lblServer.Text);
            lblUser.Text = Translate(lblUser.Name.ToString(), lblUser.Text);
            lblPassword.Text = Translate(lblPassword.Name.ToString(), lblPassword.Text);
        }

        //Method to translate a controls
        private string Translate(string strTextNameToTranslate, string strOriginalValue)
        {
            System.Collections.ArrayList arlText = new System.Collections.ArrayList(); 

            if(m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.LOGIN, 
                m_cuUtility.GetXMLAttrib().m_strAttributMain,
                strTextNameToTranslate,
                m_cuUtility.GetXMLAttrib().m_strAttributControl,
                "",
                ref arlText))
                return arlText[CUtility.CApplicationConstants.LOGIN_XML_TEXT_LINE].ToString();
            else
                return strOriginalValue;
            
        }

        //Define behavior when Enter key is pushed
        private void CLoginDlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (btOk.Enabled)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        //To manage returns into textboxs
        private void txtServer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (btOk.Enabled)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void txtLogin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (btOk.Enabled)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void txtPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (btOk.Enabled)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
