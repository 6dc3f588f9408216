using System;
using System.Windows.Forms;

namespace WineApp
{
    public partial class Conclusion : Form
    {
        public Conclusion(string guess)
        {
            InitializeComponent();
            wine.Text = guess;
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Conclusion_FormClosed is unhooked first, because it exits the whole application; closing
        /// frees this form. The new Form1 starts again from the first question.
        /// </summary>
        private void restart_Click(object sender, EventArgs e)
        {
            FormClosed -= Conclusion_FormClosed;
            Close();
            Form1 f1 = new Form1();
            f1.Show();
        }

        private void Conclusion_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
