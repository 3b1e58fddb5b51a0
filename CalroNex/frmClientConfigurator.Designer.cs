namespace CalroNex
{
    partial class frmClientConfigurator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientConfigurator));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxXDontShow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRunningPort = new DevComponents.DotNetBar.LabelX();
            this.lblServerNameOrIP = new DevComponents.DotNetBar.LabelX();
            this.lblServiceEngine = new DevComponents.DotNetBar.LabelX();
            this.lblServiceType = new DevComponents.DotNetBar.LabelX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.btnConfigure = new DevComponents.DotNetBar.ButtonX();
            this.txtPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtServerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rdoself = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoiis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.checkBoxXDontShow);
            this.groupPanel1.Controls.Add(this.lblRunningPort);
            this.groupPanel1.Controls.Add(this.lblServerNameOrIP);
            this.groupPanel1.Controls.Add(this.lblServiceEngine);
            this.groupPanel1.Controls.Add(this.lblServiceType);
            this.groupPanel1.Controls.Add(this.btnExit);
            this.groupPanel1.Controls.Add(this.btnConfigure);
            this.groupPanel1.Controls.Add(this.txtPort);
            this.groupPanel1.Controls.Add(this.txtServerName);
            this.groupPanel1.Controls.Add(this.rdoself);
            this.groupPanel1.Controls.Add(this.rdoiis);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(4, 2);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(355, 170);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "Client Configurator";
            // 
            // checkBoxXDontShow
            // 
            this.checkBoxXDontShow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXDontShow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXDontShow.Location = new System.Drawing.Point(8, 121);
            this.checkBoxXDontShow.Name = "checkBoxXDontShow";
            this.checkBoxXDontShow.Size = new System.Drawing.Size(173, 23);
            this.checkBoxXDontShow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXDontShow.TabIndex = 27;
            this.checkBoxXDontShow.Text = "Don't show messages";
            // 
            // lblRunningPort
            // 
            this.lblRunningPort.BackColor = System.Drawing.Color.Transparent;
            this.lblRunningPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunningPort.Location = new System.Drawing.Point(6, 96);
            this.lblRunningPort.Name = "lblRunningPort";
            this.lblRunningPort.Size = new System.Drawing.Size(175, 15);
            this.lblRunningPort.TabIndex = 26;
            this.lblRunningPort.Text = "FENROTOR Process Monitor Service Port";
            // 
            // lblServerNameOrIP
            // 
            this.lblServerNameOrIP.BackColor = System.Drawing.Color.Transparent;
            this.lblServerNameOrIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServerNameOrIP.Location = new System.Drawing.Point(6, 70);
            this.lblServerNameOrIP.Name = "lblServerNameOrIP";
            this.lblServerNameOrIP.Size = new System.Drawing.Size(195, 16);
            this.lblServerNameOrIP.TabIndex = 25;
            this.lblServerNameOrIP.Text = "Server Computer Name or IP Address";
            // 
            // lblServiceEngine
            // 
            this.lblServiceEngine.BackColor = System.Drawing.Color.Transparent;
            this.lblServiceEngine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServiceEngine.Location = new System.Drawing.Point(6, 53);
            this.lblServiceEngine.Name = "lblServiceEngine";
            this.lblServiceEngine.Size = new System.Drawing.Size(175, 15);
            this.lblServiceEngine.TabIndex = 24;
            this.lblServiceEngine.Text = "FENROTOR Process Monitor Service";
            // 
            // lblServiceType
            // 
            this.lblServiceType.BackColor = System.Drawing.Color.Transparent;
            this.lblServiceType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServiceType.Location = new System.Drawing.Point(6, 16);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(75, 15);
            this.lblServiceType.TabIndex = 23;
            this.lblServiceType.Text = "Service Type";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(272, 121);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigure.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfigure.Location = new System.Drawing.Point(191, 121);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(75, 23);
            this.btnConfigure.TabIndex = 21;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // txtPort
            // 
            this.txtPort.Border.Class = "TextBoxBorder";
            this.txtPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPort.Location = new System.Drawing.Point(205, 94);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(142, 20);
            this.txtPort.TabIndex = 20;
            // 
            // txtServerName
            // 
            this.txtServerName.Border.Class = "TextBoxBorder";
            this.txtServerName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtServerName.Location = new System.Drawing.Point(205, 61);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(142, 20);
            this.txtServerName.TabIndex = 19;
            // 
            // rdoself
            // 
            this.rdoself.BackColor = System.Drawing.Color.Transparent;
            this.rdoself.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoself.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoself.Checked = true;
            this.rdoself.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoself.CheckValue = "Y";
            this.rdoself.FocusCuesEnabled = false;
            this.rdoself.Location = new System.Drawing.Point(205, 29);
            this.rdoself.Name = "rdoself";
            this.rdoself.Size = new System.Drawing.Size(123, 20);
            this.rdoself.TabIndex = 18;
            this.rdoself.Text = "Self Hosted Service";
            this.rdoself.CheckedChanged += new System.EventHandler(this.rdoself_CheckedChanged);
            // 
            // rdoiis
            // 
            this.rdoiis.BackColor = System.Drawing.Color.Transparent;
            this.rdoiis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoiis.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoiis.Enabled = false;
            this.rdoiis.Location = new System.Drawing.Point(205, 3);
            this.rdoiis.Name = "rdoiis";
            this.rdoiis.Size = new System.Drawing.Size(123, 20);
            this.rdoiis.TabIndex = 17;
            this.rdoiis.Text = "IIS Hosted Service";
            this.rdoiis.CheckedChanged += new System.EventHandler(this.rdoiis_CheckedChanged);
            // 
            // frmClientConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 179);
            this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(378, 217);
            this.MinimumSize = new System.Drawing.Size(378, 217);
            this.Name = "frmClientConfigurator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENROTOR Process Monitor Client Configurator";
            this.Load += new System.EventHandler(this.frmClientConfigurator_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX lblServiceEngine;
        private DevComponents.DotNetBar.LabelX lblServiceType;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.ButtonX btnConfigure;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txtServerName;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdoself;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdoiis;
        private DevComponents.DotNetBar.LabelX lblRunningPort;
        private DevComponents.DotNetBar.LabelX lblServerNameOrIP;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDontShow;
    }
}
