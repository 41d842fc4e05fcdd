namespace UMLight_Installer {
    partial class MainWindow {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas le contenu
        /// de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.bottomLogo = new System.Windows.Forms.PictureBox();
            this.checkBoxUMLight = new System.Windows.Forms.CheckBox();
            this.checkBoxAdminShortcut = new System.Windows.Forms.CheckBox();
            this.checkBoxUMLightShortcut = new System.Windows.Forms.CheckBox();
            this.checkBoxAdmin = new System.Windows.Forms.CheckBox();
            this.lblList = new System.Windows.Forms.Label();
            this.lblInstall = new System.Windows.Forms.Label();
            this.pnlBackAdvance = new System.Windows.Forms.Panel();
            this.pnlFrontAdvance = new System.Windows.Forms.Panel();
            this.lblPercentAdvance = new System.Windows.Forms.Label();
            this.lblDetailedAdvance = new System.Windows.Forms.Label();
            this.btnInstall = new UMLight_Installer.GraphicInterface.Button.ClassicButton();
            this.lblVersion = new System.Windows.Forms.Label();
            this.inputPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblErrorVerif = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLogo)).BeginInit();
            this.pnlBackAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomLogo
            // 
            this.bottomLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomLogo.ErrorImage = global::UMLight_Installer.Properties.Resources.logo_installer64;
            this.bottomLogo.Image = global::UMLight_Installer.Properties.Resources.logo_installer64;
            this.bottomLogo.ImageLocation = "";
            this.bottomLogo.InitialImage = global::UMLight_Installer.Properties.Resources.logo_installer64;
            this.bottomLogo.Location = new System.Drawing.Point(261, 405);
            this.bottomLogo.Name = "bottomLogo";
            this.bottomLogo.Size = new System.Drawing.Size(191, 64);
            this.bottomLogo.TabIndex = 2;
            this.bottomLogo.TabStop = false;
            // 
            // checkBoxUMLight
            // 
            this.checkBoxUMLight.AutoSize = true;
            this.checkBoxUMLight.Checked = true;
            this.checkBoxUMLight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUMLight.Location = new System.Drawing.Point(114, 63);
            this.checkBoxUMLight.Name = "checkBoxUMLight";
            this.checkBoxUMLight.Size = new System.Drawing.Size(66, 17);
            this.checkBoxUMLight.TabIndex = 3;
            this.checkBoxUMLight.Text = "UMLight";
            this.checkBoxUMLight.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdminShortcut
            // 
            this.checkBoxAdminShortcut.AutoSize = true;
            this.checkBoxAdminShortcut.Checked = true;
            this.checkBoxAdminShortcut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAdminShortcut.Location = new System.Drawing.Point(218, 103);
            this.checkBoxAdminShortcut.Name = "checkBoxAdminShortcut";
            this.checkBoxAdminShortcut.Size = new System.Drawing.Size(113, 17);
            this.checkBoxAdminShortcut.TabIndex = 4;
            this.checkBoxAdminShortcut.Text = "Créer un raccourci";
            this.checkBoxAdminShortcut.UseVisualStyleBackColor = true;
            // 
            // checkBoxUMLightShortcut
            // 
            this.checkBoxUMLightShortcut.AutoSize = true;
            this.checkBoxUMLightShortcut.Checked = true;
            this.checkBoxUMLightShortcut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUMLightShortcut.Location = new System.Drawing.Point(218, 63);
            this.checkBoxUMLightShortcut.Name = "checkBoxUMLightShortcut";
            this.checkBoxUMLightShortcut.Size = new System.Drawing.Size(113, 17);
            this.checkBoxUMLightShortcut.TabIndex = 5;
            this.checkBoxUMLightShortcut.Text = "Créer un raccourci";
            this.checkBoxUMLightShortcut.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdmin
            // 
            this.checkBoxAdmin.AutoSize = true;
            this.checkBoxAdmin.Location = new System.Drawing.Point(114, 103);
            this.checkBoxAdmin.Name = "checkBoxAdmin";
            this.checkBoxAdmin.Size = new System.Drawing.Size(98, 17);
            this.checkBoxAdmin.TabIndex = 6;
            this.checkBoxAdmin.Text = "UMLight Admin";
            this.checkBoxAdmin.UseVisualStyleBackColor = true;
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblList.Location = new System.Drawing.Point(12, 9);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(96, 25);
            this.lblList.TabIndex = 7;
            this.lblList.Text = "Installer";
            // 
            // lblInstall
            // 
            this.lblInstall.AutoSize = true;
            this.lblInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstall.Location = new System.Drawing.Point(12, 259);
            this.lblInstall.Name = "lblInstall";
            this.lblInstall.Size = new System.Drawing.Size(127, 25);
            this.lblInstall.TabIndex = 8;
            this.lblInstall.Text = "Installation";
            // 
            // pnlBackAdvance
            // 
            this.pnlBackAdvance.Controls.Add(this.pnlFrontAdvance);
            this.pnlBackAdvance.Location = new System.Drawing.Point(30, 330);
            this.pnlBackAdvance.Name = "pnlBackAdvance";
            this.pnlBackAdvance.Size = new System.Drawing.Size(400, 20);
            this.pnlBackAdvance.TabIndex = 9;
            // 
            // pnlFrontAdvance
            // 
            this.pnlFrontAdvance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.pnlFrontAdvance.Location = new System.Drawing.Point(0, 0);
            this.pnlFrontAdvance.Name = "pnlFrontAdvance";
            this.pnlFrontAdvance.Size = new System.Drawing.Size(5, 20);
            this.pnlFrontAdvance.TabIndex = 0;
            // 
            // lblPercentAdvance
            // 
            this.lblPercentAdvance.AutoSize = true;
            this.lblPercentAdvance.BackColor = System.Drawing.Color.Transparent;
            this.lblPercentAdvance.Location = new System.Drawing.Point(220, 314);
            this.lblPercentAdvance.Name = "lblPercentAdvance";
            this.lblPercentAdvance.Size = new System.Drawing.Size(24, 13);
            this.lblPercentAdvance.TabIndex = 10;
            this.lblPercentAdvance.Text = "0 %";
            // 
            // lblDetailedAdvance
            // 
            this.lblDetailedAdvance.AutoSize = true;
            this.lblDetailedAdvance.Location = new System.Drawing.Point(27, 353);
            this.lblDetailedAdvance.Name = "lblDetailedAdvance";
            this.lblDetailedAdvance.Size = new System.Drawing.Size(153, 13);
            this.lblDetailedAdvance.TabIndex = 10;
            this.lblDetailedAdvance.Text = "Téléchargement : UMLight.exe";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblVersion.Location = new System.Drawing.Point(12, 456);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(74, 13);
            this.lblVersion.TabIndex = 12;
            this.lblVersion.Text = "version v1.0.0";
            // 
            // inputPath
            // 
            this.inputPath.Location = new System.Drawing.Point(114, 159);
            this.inputPath.Name = "inputPath";
            this.inputPath.Size = new System.Drawing.Size(217, 20);
            this.inputPath.TabIndex = 13;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(111, 143);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(71, 13);
            this.lblPath.TabIndex = 14;
            this.lblPath.Text = "Emplacement";
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(156, 231);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(121, 13);
            this.lblErrorMsg.TabIndex = 15;
            this.lblErrorMsg.Text = "Une erreur est survenue";
            // 
            // lblErrorVerif
            // 
            this.lblErrorVerif.AutoSize = true;
            this.lblErrorVerif.ForeColor = System.Drawing.Color.Red;
            this.lblErrorVerif.Location = new System.Drawing.Point(138, 244);
            this.lblErrorVerif.Name = "lblErrorVerif";
            this.lblErrorVerif.Size = new System.Drawing.Size(156, 13);
            this.lblErrorVerif.TabIndex = 16;
            this.lblErrorVerif.Text = "Vérifiez votre connexion Intenet";
            // 
            // btnInstall
            // 
            this.btnInstall.AutoSize = true;
            this.btnInstall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(122)))), ((int)(((byte)(239)))));
            this.btnInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnInstall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnInstall.Location = new System.Drawing.Point(175, 199);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Padding = new System.Windows.Forms.Padding(12, 4, 12, 4);
            this.btnInstall.Size = new System.Drawing.Size(83, 23);
            this.btnInstall.TabIndex = 11;
            this.btnInstall.Text = "Installer";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(464, 481);
            this.Controls.Add(this.lblErrorVerif);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.inputPath);
            this.Controls.Add(this.lblPercentAdvance);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.lblDetailedAdvance);
            this.Controls.Add(this.pnlBackAdvance);
            this.Controls.Add(this.lblInstall);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.checkBoxAdmin);
            this.Controls.Add(this.checkBoxUMLightShortcut);
            this.Controls.Add(this.checkBoxAdminShortcut);
            this.Controls.Add(this.checkBoxUMLight);
            this.Controls.Add(this.bottomLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "UMLight Installer";
            ((System.ComponentModel.ISupportInitialize)(this.bottomLogo)).EndInit();
            this.pnlBackAdvance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox bottomLogo;
        private System.Windows.Forms.CheckBox checkBoxUMLight;
        private System.Windows.Forms.CheckBox checkBoxAdminShortcut;
        private System.Windows.Forms.CheckBox checkBoxUMLightShortcut;
        private System.Windows.Forms.CheckBox checkBoxAdmin;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.Label lblInstall;
        private System.Windows.Forms.Panel pnlBackAdvance;
        private System.Windows.Forms.Panel pnlFrontAdvance;
        private System.Windows.Forms.Label lblPercentAdvance;
        private System.Windows.Forms.Label lblDetailedAdvance;
        private GraphicInterface.Button.ClassicButton btnInstall;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox inputPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label lblErrorVerif;
    }
}
