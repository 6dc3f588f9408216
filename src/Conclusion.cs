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
        /// Hide rather than Close, because closing fires Conclusion_FormClosed and that exits the
        /// whole application. The new Form1 starts again from the first question.
        /// </summary>
        private void restart_Click(object sender, EventArgs e)
        {
            Hide();
            Form1 f1 = new Form1();
            f1.Show();
        }

        private void Conclusion_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
