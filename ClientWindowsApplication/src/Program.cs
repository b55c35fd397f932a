/*
 * Starts the client by enabling visual styles and running ClientForm as the main window until that
 * window closes.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlClient;


namespace ClientWindowsApplication
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
      private static  void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new ClientForm());

            }
            catch (Exception  ex)
            {
                // Any exception that escapes the form's message loop is shown as its message, then
                // a fixed Arabic notice follows and the program ends.
                MessageBox.Show(ex.Message);
                MessageBox.Show("الرجاء تحويل تاريخ الجهاز إلى ميلادي لتتمكن من المتابعة");
            }
        }
    }
}
