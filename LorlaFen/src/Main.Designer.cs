namespace LorlaFen {
    partial class Main {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.lblCopyright = new System.Windows.Forms.Label();
            this.picBranonorMedia = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBranonorMedia)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new System.Drawing.Font("Frutiger55Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.ForeColor = System.Drawing.Color.White;
            this.lblCopyright.Location = new System.Drawing.Point(18, 539);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(194, 13);
            this.lblCopyright.TabIndex = 2;
            this.lblCopyright.Text = "Copyright © 2007 Branonor Media, Inc.";
            // 
            // picBranonorMedia
            // 
            this.picBranonorMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picBranonorMedia.Image = global::LorlaFen.Properties.Resources.BranonorMedia;
            this.picBranonorMedia.Location = new System.Drawing.Point(613, 526);
            this.picBranonorMedia.Name = "picBranonorMedia";
            this.picBranonorMedia.Size = new System.Drawing.Size(163, 32);
            this.picBranonorMedia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBranonorMedia.TabIndex = 3;
            this.picBranonorMedia.TabStop = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(98)))), ((int)(((byte)(169)))));
            this.ClientSize = new System.Drawing.Size(797, 561);
            this.Controls.Add(this.picBranonorMedia);
            this.Controls.Add(this.lblCopyright);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "LorlaFen";
            ((System.ComponentModel.ISupportInitialize)(this.picBranonorMedia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.PictureBox picBranonorMedia;
    }
}
