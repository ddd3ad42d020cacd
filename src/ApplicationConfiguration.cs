namespace Gartenia.ConwinConnect.WinForms;

/// <summary>
/// The application's start-up settings, which newer Windows Forms builds generate and .NET
/// Framework does not.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
