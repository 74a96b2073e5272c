namespace Scanner
{
   partial class FrmLanguage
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
         BtnCancel = new System.Windows.Forms.Button();
         BtnOK = new System.Windows.Forms.Button();
         PnlBackground = new System.Windows.Forms.Panel();
         LblLanguage = new System.Windows.Forms.Label();
         CbbLanguage = new System.Windows.Forms.ComboBox();
         PnlBackground.SuspendLayout();
         SuspendLayout();
         //
         // BtnCancel
         //
         BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         BtnCancel.Location = new System.Drawing.Point(195, 75);
         BtnCancel.Name = "BtnCancel";
         BtnCancel.Size = new System.Drawing.Size(110, 26);
         BtnCancel.TabIndex = 3;
         BtnCancel.Text = "Cancel";
         BtnCancel.UseVisualStyleBackColor = true;
         //
         // BtnOK
         //
         BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         BtnOK.Location = new System.Drawing.Point(79, 75);
         BtnOK.Name = "BtnOK";
         BtnOK.Size = new System.Drawing.Size(110, 26);
         BtnOK.TabIndex = 2;
         BtnOK.Text = "OK";
         BtnOK.UseVisualStyleBackColor = true;
         //
         // PnlBackground
         //
         PnlBackground.BackColor = System.Drawing.Color.White;
         PnlBackground.Controls.Add(CbbLanguage);
         PnlBackground.Controls.Add(LblLanguage);
         PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
         PnlBackground.Location = new System.Drawing.Point(0, 0);
         PnlBackground.Name = "PnlBackground";
         PnlBackground.Size = new System.Drawing.Size(385, 69);
         PnlBackground.TabIndex = 4;
         //
         // LblLanguage
         //
         LblLanguage.AutoSize = true;
         LblLanguage.Location = new System.Drawing.Point(27, 27);
         LblLanguage.Name = "LblLanguage";
         LblLanguage.Size = new System.Drawing.Size(102, 15);
         LblLanguage.TabIndex = 2;
         LblLanguage.Text = "Current language";
         //
         // CbbLanguage
         //
         CbbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         CbbLanguage.FormattingEnabled = true;
         CbbLanguage.Location = new System.Drawing.Point(175, 23);
         CbbLanguage.Name = "CbbLanguage";
         CbbLanguage.Size = new System.Drawing.Size(182, 23);
         CbbLanguage.TabIndex = 3;
         CbbLanguage.SelectedIndexChanged += new System.EventHandler(CbbLanguage_SelectedIndexChanged);
         //
         // FrmLanguage
         //
         AcceptButton = BtnOK;
         AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         ClientSize = new System.Drawing.Size(385, 108);
         Controls.Add(PnlBackground);
         Controls.Add(BtnCancel);
         Controls.Add(BtnOK);
         Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "FrmLanguage";
         ShowIcon = false;
         ShowInTaskbar = false;
         StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         Text = "Select language";
         PnlBackground.ResumeLayout(false);
         PnlBackground.PerformLayout();
         ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Button BtnCancel;
      private System.Windows.Forms.Button BtnOK;
      private System.Windows.Forms.Panel PnlBackground;
      private System.Windows.Forms.ComboBox CbbLanguage;
      private System.Windows.Forms.Label LblLanguage;
   }
}
