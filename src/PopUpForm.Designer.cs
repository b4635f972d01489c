namespace TaskPoolTray
{
    partial class PopUpForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scPopUp = new System.Windows.Forms.SplitContainer();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lbHeader = new System.Windows.Forms.Label();
            this.popUpTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.scPopUp.Panel1.SuspendLayout();
            this.scPopUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // scPopUp
            // 
            this.scPopUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPopUp.IsSplitterFixed = true;
            this.scPopUp.Location = new System.Drawing.Point(0, 0);
            this.scPopUp.Name = "scPopUp";
            this.scPopUp.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scPopUp.Panel1
            // 
            this.scPopUp.Panel1.Controls.Add(this.pbClose);
            this.scPopUp.Panel1.Controls.Add(this.lbHeader);
            this.scPopUp.Size = new System.Drawing.Size(344, 262);
            this.scPopUp.SplitterDistance = 25;
            this.scPopUp.TabIndex = 0;
            this.scPopUp.TabStop = false;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Image = global::TaskPoolTray.Properties.Resources.close;
            this.pbClose.InitialImage = global::TaskPoolTray.Properties.Resources.close;
            this.pbClose.Location = new System.Drawing.Point(321, 12);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(11, 11);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // lbHeader
            // 
            this.lbHeader.AutoSize = true;
            this.lbHeader.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lbHeader.Location = new System.Drawing.Point(3, 9);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new System.Drawing.Size(167, 17);
            this.lbHeader.TabIndex = 1;
            this.lbHeader.Text = "Taskpool - New comments!";
            // 
            // PopUpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 262);
            this.ControlBox = false;
            this.Controls.Add(this.scPopUp);
            this.Location = new System.Drawing.Point(1500, 900);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUpForm";
            this.scPopUp.Panel1.ResumeLayout(false);
            this.scPopUp.Panel1.PerformLayout();
            this.scPopUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer scPopUp;
        private System.Windows.Forms.Label lbHeader;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.ToolTip popUpTooltip;
    }
}
