namespace WineApp
{
    partial class Conclusion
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

        private void InitializeComponent()
        {
            this.Exit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.wine = new System.Windows.Forms.Label();
            this.restart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Exit
            // 
            this.Exit.BackColor = System.Drawing.Color.Maroon;
            this.Exit.Font = new System.Drawing.Font("Goudy Old Style", 64F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Exit.ForeColor = System.Drawing.Color.Linen;
            this.Exit.Location = new System.Drawing.Point(1142, 851);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(300, 126);
            this.Exit.TabIndex = 3;
            this.Exit.Text = "Exit";
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Britannic Bold", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(251, 56);
            this.label1.MinimumSize = new System.Drawing.Size(1400, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1400, 150);
            this.label1.TabIndex = 2;
            this.label1.Text = "It would appear that you are drinking a";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wine
            // 
            this.wine.AutoSize = true;
            this.wine.Font = new System.Drawing.Font("Elephant", 71.99999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wine.ForeColor = System.Drawing.Color.Maroon;
            this.wine.Location = new System.Drawing.Point(251, 190);
            this.wine.MaximumSize = new System.Drawing.Size(1400, 600);
            this.wine.MinimumSize = new System.Drawing.Size(1400, 600);
            this.wine.Name = "wine";
            this.wine.Size = new System.Drawing.Size(1400, 600);
            this.wine.TabIndex = 4;
            this.wine.Text = "(Wine Guess Here)";
            this.wine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // restart
            // 
            this.restart.BackColor = System.Drawing.Color.Maroon;
            this.restart.Font = new System.Drawing.Font("Goudy Old Style", 64F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.restart.ForeColor = System.Drawing.Color.Linen;
            this.restart.Location = new System.Drawing.Point(460, 851);
            this.restart.Name = "restart";
            this.restart.Size = new System.Drawing.Size(646, 126);
            this.restart.TabIndex = 5;
            this.restart.Text = "\"Just One More\"";
            this.restart.UseVisualStyleBackColor = false;
            this.restart.Click += new System.EventHandler(this.restart_Click);
            // 
            // Conclusion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Linen;
            this.ClientSize = new System.Drawing.Size(1902, 999);
            this.Controls.Add(this.restart);
            this.Controls.Add(this.wine);
            this.Controls.Add(this.Exit);
            this.Controls.Add(this.label1);
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.MinimumSize = new System.Drawing.Size(1918, 1038);
            this.Name = "Conclusion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cellar Guild Wine App";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Conclusion_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label wine;
        private System.Windows.Forms.Button restart;
    }
}
