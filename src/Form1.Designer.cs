namespace WineApp
{
    partial class Form1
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
            this.Question = new System.Windows.Forms.Label();
            this.Choice1 = new System.Windows.Forms.Button();
            this.Choice2 = new System.Windows.Forms.Button();
            this.Choice3 = new System.Windows.Forms.Button();
            this.Choice4 = new System.Windows.Forms.Button();
            this.Choice5 = new System.Windows.Forms.Button();
            this.Choice6 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Question
            // 
            this.Question.AutoSize = true;
            this.Question.Font = new System.Drawing.Font("Britannic Bold", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Question.ForeColor = System.Drawing.Color.Maroon;
            this.Question.Location = new System.Drawing.Point(252, 61);
            this.Question.MinimumSize = new System.Drawing.Size(1400, 150);
            this.Question.Name = "Question";
            this.Question.Size = new System.Drawing.Size(1400, 150);
            this.Question.TabIndex = 0;
            this.Question.Text = "Question Here";
            this.Question.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Choice1
            // 
            this.Choice1.BackColor = System.Drawing.Color.Maroon;
            this.Choice1.Font = new System.Drawing.Font("Goudy Old Style", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Choice1.ForeColor = System.Drawing.Color.Linen;
            this.Choice1.Location = new System.Drawing.Point(290, 250);
            this.Choice1.MaximumSize = new System.Drawing.Size(650, 200);
            this.Choice1.MinimumSize = new System.Drawing.Size(650, 200);
            this.Choice1.Name = "Choice1";
            this.Choice1.Size = new System.Drawing.Size(650, 200);
            this.Choice1.TabIndex = 1;
            this.Choice1.Text = "This is one example of a long descriptor that might be put in this button as a choice";
            this.Choice1.UseVisualStyleBackColor = false;
            this.Choice1.Click += new System.EventHandler(this.Choice1_Click);
            // 
            // Choice2
            // 
            this.Choice2.BackColor = System.Drawing.Color.Maroon;
            this.Choice2.Font = new System.Drawing.Font("Goudy Old Style", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Choice2.ForeColor = System.Drawing.Color.Linen;
            this.Choice2.Location = new System.Drawing.Point(965, 250);
            this.Choice2.MaximumSize = new System.Drawing.Size(650, 200);
            this.Choice2.MinimumSize = new System.Drawing.Size(650, 200);
            this.Choice2.Name = "Choice2";
            this.Choice2.Size = new System.Drawing.Size(650, 200);
            this.Choice2.TabIndex = 2;
            this.Choice2.Text = "This is one example of a long descriptor that might be put in this button as a choice";
            this.Choice2.UseVisualStyleBackColor = false;
            this.Choice2.Click += new System.EventHandler(this.Choice2_Click);
            // 
            // Choice3
            // 
            this.Choice3.BackColor = System.Drawing.Color.Maroon;
            this.Choice3.Font = new System.Drawing.Font("Goudy Old Style", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Choice3.ForeColor = System.Drawing.Color.Linen;
            this.Choice3.Location = new System.Drawing.Point(290, 496);
            this.Choice3.MaximumSize = new System.Drawing.Size(650, 200);
            this.Choice3.MinimumSize = new System.Drawing.Size(650, 200);
            this.Choice3.Name = "Choice3";
            this.Choice3.Size = new System.Drawing.Size(650, 200);
            this.Choice3.TabIndex = 3;
            this.Choice3.Text = "This is one example of a long descriptor that might be put in this button as a choice";
            this.Choice3.UseVisualStyleBackColor = false;
            this.Choice3.Click += new System.EventHandler(this.Choice3_Click);
            // 
            // Choice4
            // 
            this.Choice4.BackColor = System.Drawing.Color.Maroon;
            this.Choice4.Font = new System.Drawing.Font("Goudy Old Style", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Choice4.ForeColor = System.Drawing.Color.Linen;
            this.Choice4.Location = new System.Drawing.Point(965, 496);
            this.Choice4.MaximumSize = new System.Drawing.Size(650, 200);
            this.Choice4.MinimumSize = new System.Drawing.Size(650, 200);
            this.Choice4.Name = "Choice4";
            this.Choice4.Size = new System.Drawing.Size(650, 200);
            this.Choice4.TabIndex = 4;
            this.Choice4.Text = "This is one example of a long descriptor that might be put in this button as a choice";
            this.Choice4.UseVisualStyleBackColor = false;
            this.Choice4.Click += new System.EventHandler(this.Choice4_Click);
            // 
            // Choice5
            // 
            this.Choice5.BackColor = System.Drawing.Color.Maroon;
            this.Choice5.Font = new System.Drawing.Font("Goudy Old Style", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Choice5.ForeColor = System.Drawing.Color.Linen;
            this.Choice5.Location = new System.Drawing.Point(290, 742);
            this.Choice5.MaximumSize = new System.Drawing.Size(650, 200);
            this.Choice5.MinimumSize = new System.Drawing.Size(650, 200);
            this.Choice5.Name = "Choice5";
            this.Choice5.Size = new System.Drawing.Size(650, 200);
            this.Choice5.TabIndex = 5;
            this.Choice5.Text = "This is one example of a long descriptor that might be put in this button as a choice";
            this.Choice5.UseVisualStyleBackColor = false;
            this.Choice5.Click += new System.EventHandler(this.Choice5_Click);
            // 
            // Choice6
            // 
            this.Choice6.BackColor = System.Drawing.Color.Maroon;
            this.Choice6.Font = new System.Drawing.Font("Goudy Old Style", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Choice6.ForeColor = System.Drawing.Color.Linen;
            this.Choice6.Location = new System.Drawing.Point(965, 742);
            this.Choice6.MaximumSize = new System.Drawing.Size(650, 200);
            this.Choice6.MinimumSize = new System.Drawing.Size(650, 200);
            this.Choice6.Name = "Choice6";
            this.Choice6.Size = new System.Drawing.Size(650, 200);
            this.Choice6.TabIndex = 6;
            this.Choice6.Text = "This is one example of a long descriptor that might be put in this button as a choice";
            this.Choice6.UseVisualStyleBackColor = false;
            this.Choice6.Click += new System.EventHandler(this.Choice6_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Linen;
            this.ClientSize = new System.Drawing.Size(1904, 1041);
            this.Controls.Add(this.Choice6);
            this.Controls.Add(this.Choice5);
            this.Controls.Add(this.Choice4);
            this.Controls.Add(this.Choice3);
            this.Controls.Add(this.Choice2);
            this.Controls.Add(this.Choice1);
            this.Controls.Add(this.Question);
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.MinimumSize = new System.Drawing.Size(1918, 1038);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cellar Guild Wine App";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Question;
        private System.Windows.Forms.Button Choice1;
        private System.Windows.Forms.Button Choice2;
        private System.Windows.Forms.Button Choice3;
        private System.Windows.Forms.Button Choice4;
        private System.Windows.Forms.Button Choice5;
        private System.Windows.Forms.Button Choice6;
    }
}
