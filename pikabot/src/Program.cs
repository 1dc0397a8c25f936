/*
 * Runs startup in a fixed order: it shows a splash window, loads settings, and lets a TrialManager
 * built from the edition list decide whether to go on. Only after that check passes are the
 * session and main form created, laid out from saved preferences and handed to SingleInstance.
 */
using System;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using telvevik.Evaluation;


internal static class Program
{
    #region Fields

    public static AppSession Session;
    public static MainForm MainWindow;
    public static NLayeredWindow SplashWindow;
	public static ConfigStore TutorialWindow;
    public static Catalog Library;
    static telvevik.evaluation.Edition[] supportedEditions;
    #endregion
    [STAThread]
	static void Main()
	{
  		Trial t;
        TrialManager m;
        // Every edition the Trial accepts; TrialEdition also appears as the Trial's last argument.
        supportedEditions = new telvevik.evaluation.Edition[] {EditionCatalog.FreeEdition,EditionCatalog.BasicEdition,EditionCatalog.ProEdition,EditionCatalog.EnterpriseEdition,EditionCatalog.TrialEdition,};
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

            SplashWindow = new NLayeredWindow();
            SplashWindow.BackgroundImage = ImageResources.GetSplashScreen();
            SplashWindow.ShowWindow(NUISystem.GetCenterScreenLocation(SplashWindow.BackgroundImage.Size));

		AppSettings.LoadSettings();

		t = new Trial(supportedEditions,
			30,
			ResourceStringLoader.GetString(-1425430241),
			new DateTime(2010, 1, 1),
			EditionCatalog.TrialEdition );

		// The manager receives the splash window and is published through TrialManager.Default.
		m = new TrialManager( SplashWindow, t );
		TrialManager.Default = m;

		// On a failed check Main returns early, leaving Session and MainWindow null.
		if( !m.CheckRegistration() )
			return;

		Session = new AppSession();
		MainWindow = new MainForm();

        MainWindow.StartPosition = AppSettings.Preferences.WindowLayout.StartPosition;
        // Saved location and size apply only with Manual positioning; otherwise the form keeps its
        // own bounds.
        if (AppSettings.Preferences.WindowLayout.StartPosition == FormStartPosition.Manual)
        {
            MainWindow.Location = AppSettings.Preferences.WindowLayout.WindowLocation;
            MainWindow.Size = AppSettings.Preferences.WindowLayout.WindowSize;
        }
        MainWindow.WindowState = AppSettings.Preferences.WindowLayout.WindowState;
		try
		{
			SingleInstance.RunSingleInstance( MainWindow );
		}
		catch( System.Exception ex )
		{
			// Appends to the existing title text rather than replacing it, and shows that text, as
			// the window is no longer there to show it.
			MainWindow.SmallTitle.Text += ex.Message + ResourceStringLoader.GetString(-1425459228);
			MessageBox.Show(MainWindow.SmallTitle.Text);
		}
	}
}
