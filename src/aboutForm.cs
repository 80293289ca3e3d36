/*
 * Shows a fixed-size dialog with description, notice and version text that Form1 opens modally.
 * Its OK button closes it.
 */
namespace WinFormsApp1
{
    public partial class aboutForm : Form
    {
        public aboutForm()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            label1.Text = "SSSRC(Super Sampling Sampling Rate Converter) is \r\n"
                + "a Sampling Rate Converter that performs data interpolation\r\n"
                + "using cubic spline functions.";
            label2.Text = @"(C) 2024 - LORBEZO Corp. ";
            label3.Text = @"Ver. 1.0.0";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Closing ends the ShowDialog call in Form1.
            this.Close();
        }
    }
}
