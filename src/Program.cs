/*
 * Starts the application: it applies the project's configuration and runs Form1 as the main window
 * until that window closes.
 */
namespace WinFormsApp1
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // アプリケーションの構成については、http://go.microsoft.com/fwlink/?LinkId=290281 を参照して
            ApplicationConfiguration.Initialize();
            Application.Run(new Form1());
        }
    }
}
