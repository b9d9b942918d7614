namespace Evvizo.Framework.CodeGenerator2.UI
{
    partial class frmConnectDB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lstDbAvailable = new System.Windows.Forms.ListBox();
            this.lblDBAvailable = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstDbAvailable
            // 
            this.lstDbAvailable.Location = new System.Drawing.Point(12, 25);
            this.lstDbAvailable.MultiColumn = true;
            this.lstDbAvailable.Name = "lstDbAvailable";
            this.lstDbAvailable.Size = new System.Drawing.Size(224, 108);
            this.lstDbAvailable.TabIndex = 0;
            this.lstDbAvailable.DoubleClick += new System.EventHandler(this.lstDbAvailable_DoubleClick);
            // 
            // lblDBAvailable
            // 
            this.lblDBAvailable.AutoSize = true;
            this.lblDBAvailable.Location = new System.Drawing.Point(9, 9);
            this.lblDBAvailable.Name = "lblDBAvailable";
            this.lblDBAvailable.Size = new System.Drawing.Size(70, 13);
            this.lblDBAvailable.TabIndex = 1;
            this.lblDBAvailable.Text = "Db Available:";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(12, 139);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(224, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // frmConnectDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(241, 168);
            this.ControlBox = false;
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblDBAvailable);
            this.Controls.Add(this.lstDbAvailable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmConnectDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Db Available";
            this.Load += new System.EventHandler(this.frmConnectDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstDbAvailable;
        private System.Windows.Forms.Label lblDBAvailable;
        private System.Windows.Forms.Button btnConnect;
    }
}
