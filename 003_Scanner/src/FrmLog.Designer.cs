namespace Scanner
{
   partial class FrmLog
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
         EdtLog = new System.Windows.Forms.TextBox();
         SuspendLayout();
         // 
         // EdtLog
         // 
         EdtLog.Dock = System.Windows.Forms.DockStyle.Fill;
         EdtLog.Location = new System.Drawing.Point(0, 0);
         EdtLog.Multiline = true;
         EdtLog.Name = "EdtLog";
         EdtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         EdtLog.Size = new System.Drawing.Size(621, 291);
         EdtLog.TabIndex = 0;
         // 
         // FrmLog
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         ClientSize = new System.Drawing.Size(621, 291);
         Controls.Add(EdtLog);
         Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         MinimizeBox = false;
         Name = "FrmLog";
         ShowIcon = false;
         ShowInTaskbar = false;
         StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         Text = "Log";
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion

      private System.Windows.Forms.TextBox EdtLog;

   }
}
