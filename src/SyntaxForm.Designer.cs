namespace ThreeHeadedDog
{
    public partial class SyntaxForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox syntaxOutput;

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
            syntaxOutput = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // syntaxOutput
            // 
            syntaxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            syntaxOutput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            syntaxOutput.Multiline = true;
            syntaxOutput.Name = "syntaxOutput";
            syntaxOutput.ReadOnly = true;
            syntaxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            syntaxOutput.TabIndex = 0;
            syntaxOutput.WordWrap = false;
            // 
            // SyntaxForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 500);
            Controls.Add(syntaxOutput);
            Name = "SyntaxForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Generated Syntax";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
