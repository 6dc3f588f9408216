using System;
using System.Windows.Forms;

namespace WineApp
{
    public partial class SpalshScreen : Form
    {
        public SpalshScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hide rather than Close, because Program runs this form and the application ends when it
        /// closes. The new Form1 starts at the first question.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            Hide();
            Form1 f1 = new Form1();
            f1.Show();
        }

        private void SpalshScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
