using System;
using System.Windows.Forms;

namespace ZalleVio
{
    static class Program
    {
        /// <summary>
        /// The tray icon keeps the program alive: closing the main window only hides it, the icon's
        /// double-click shows it again and its Exit item ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run();
        }

        public static MainWindow Start()
        {
            MainWindow mainWindow = new MainWindow();
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Exit", null, (sender, e) =>
            {
                Globals.notifyIcon.Visible = false;
                Environment.Exit(0);
            });
            Globals.notifyIcon = new NotifyIcon
            {
                Icon = Properties.Resources.icons8_spark_32,
                Text = "ZalleVio",
                ContextMenuStrip = menu,
                Visible = true
            };
            Globals.notifyIcon.DoubleClick += (sender, e) =>
            {
                mainWindow.Show();
                mainWindow.RunAfterShown();
            };
            mainWindow.Show();
            mainWindow.RunAfterShown();
            return mainWindow;
        }
    }
}
