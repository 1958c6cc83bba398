namespace DupliFinder
{
    using System;
    using System.Windows.Forms;

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm();
            // Set before Run so that the screens can reach the main window through Variables.
            Variables.main_Form = mainForm;
            Application.Run(mainForm);
        }
    }
}
