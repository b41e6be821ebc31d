namespace ThreeHeadedDog
{
    public partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label aboutNameLabel;
        private System.Windows.Forms.Label aboutVersionLabel;
        private System.Windows.Forms.Label aboutDescLabel;
        private System.Windows.Forms.Button aboutOkButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Controls

        private void InitializeComponent()
        {
            aboutNameLabel = new System.Windows.Forms.Label();
            aboutVersionLabel = new System.Windows.Forms.Label();
            aboutDescLabel = new System.Windows.Forms.Label();
            aboutOkButton = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // aboutNameLabel
            // 
            aboutNameLabel.AutoSize = true;
            aboutNameLabel.Font = new System.Drawing.Font("Open Sans Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            aboutNameLabel.Location = new System.Drawing.Point(12, 12);
            aboutNameLabel.Name = "aboutNameLabel";
            aboutNameLabel.Text = "ZenleRen Three Headed Dog";
            // 
            // aboutVersionLabel
            // 
            aboutVersionLabel.AutoSize = true;
            aboutVersionLabel.Location = new System.Drawing.Point(14, 42);
            aboutVersionLabel.Name = "aboutVersionLabel";
            aboutVersionLabel.Text = "Version";
            // 
            // aboutDescLabel
            // 
            aboutDescLabel.Location = new System.Drawing.Point(14, 66);
            aboutDescLabel.Name = "aboutDescLabel";
            aboutDescLabel.Size = new System.Drawing.Size(360, 48);
            aboutDescLabel.Text = "Helps you set up and maintain the Kerberos service account of the ZenleRen Web Gateway.";
            // 
            // aboutOkButton
            // 
            aboutOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            aboutOkButton.Location = new System.Drawing.Point(299, 122);
            aboutOkButton.Name = "aboutOkButton";
            aboutOkButton.Size = new System.Drawing.Size(75, 23);
            aboutOkButton.TabIndex = 0;
            aboutOkButton.Text = "OK";
            aboutOkButton.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            AcceptButton = aboutOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(386, 157);
            Controls.Add(aboutNameLabel);
            Controls.Add(aboutVersionLabel);
            Controls.Add(aboutDescLabel);
            Controls.Add(aboutOkButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
