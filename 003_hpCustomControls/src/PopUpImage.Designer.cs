namespace hpCustomControls
{
    partial class PopUpImage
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
            this.bmpPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bmpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bmpPictureBox
            // 
            this.bmpPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bmpPictureBox.Location = new System.Drawing.Point(12, 12);
            this.bmpPictureBox.Name = "bmpPictureBox";
            this.bmpPictureBox.Size = new System.Drawing.Size(106, 107);
            this.bmpPictureBox.TabIndex = 0;
            this.bmpPictureBox.TabStop = false;
            this.bmpPictureBox.WaitOnLoad = true;
            // 
            // PopUpImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lime;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(130, 129);
            this.ControlBox = false;
            this.Controls.Add(this.bmpPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUpImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Lime;
            this.Load += new System.EventHandler(this.PopUpImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmpPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox bmpPictureBox;
    }
}
