using System.Windows.Forms;

namespace ChakrasEditor
{
    /// <summary>
    /// Sets up the application before the first form is created.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
