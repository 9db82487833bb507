namespace Sample1
{
    partial class ucDetectControl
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
            this.Detected = new System.Windows.Forms.ComboBox();
            this.DetectProgressBar = new System.Windows.Forms.ProgressBar();
            this.ReDetectButton = new System.Windows.Forms.Button();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.DetectCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // Detected
            // 
            this.Detected.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Detected.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Detected.FormattingEnabled = true;
            this.Detected.Location = new System.Drawing.Point(0, 35);
            this.Detected.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Detected.Name = "Detected";
            this.Detected.Size = new System.Drawing.Size(557, 24);
            this.Detected.TabIndex = 0;
            // 
            // DetectProgressBar
            // 
            this.DetectProgressBar.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DetectProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DetectProgressBar.Location = new System.Drawing.Point(0, 33);
            this.DetectProgressBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DetectProgressBar.Name = "DetectProgressBar";
            this.DetectProgressBar.Size = new System.Drawing.Size(557, 2);
            this.DetectProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DetectProgressBar.TabIndex = 1;
            // 
            // ReDetectButton
            // 
            this.ReDetectButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.ReDetectButton.Location = new System.Drawing.Point(0, 0);
            this.ReDetectButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReDetectButton.Name = "ReDetectButton";
            this.ReDetectButton.Padding = new System.Windows.Forms.Padding(3, 0, 0, 2);
            this.ReDetectButton.Size = new System.Drawing.Size(115, 33);
            this.ReDetectButton.TabIndex = 1;
            this.ReDetectButton.Text = "&ReDetect";
            this.ReDetectButton.UseVisualStyleBackColor = true;
            this.ReDetectButton.Click += new System.EventHandler(this.ReDetectButton_Click);
            // 
            // DetectCaption
            // 
            this.DetectCaption.AutoSize = true;
            this.DetectCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.DetectCaption.Location = new System.Drawing.Point(115, 0);
            this.DetectCaption.Name = "DetectCaption";
            this.DetectCaption.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.DetectCaption.Size = new System.Drawing.Size(322, 26);
            this.DetectCaption.TabIndex = 3;
            this.DetectCaption.Text = "Select eNET- Device from list or enter IP or hostname";
            // 
            // ucDetectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.DetectCaption);
            this.Controls.Add(this.ReDetectButton);
            this.Controls.Add(this.DetectProgressBar);
            this.Controls.Add(this.Detected);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ucDetectControl";
            this.Size = new System.Drawing.Size(557, 59);
            this.Load += new System.EventHandler(this.ucDetectControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.ProgressBar DetectProgressBar;
        private System.Windows.Forms.Label DetectCaption;
        public System.Windows.Forms.Button ReDetectButton;
        public System.Windows.Forms.ComboBox Detected;
    }
}
