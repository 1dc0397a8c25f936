public static class AppSettings {
  public static string FileName = string.Empty;
  public static telvevik.pikabot.botengine.Responses.ResponseFileFormat ResponseFormat = default(telvevik.pikabot.botengine.Responses.ResponseFileFormat);

  public static void LoadSettings() {
    AppSettings.Preferences.GeneralSettings.RestoreLayout = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425464688), ResourceStringLoader.GetString(-1425472052), true);
    AppSettings.Preferences.WindowLayout.StartPosition = (System.Windows.Forms.FormStartPosition)telvevik.Core.StringToEnum(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425461060), ResourceStringLoader.GetString(-1425461106), ResourceStringLoader.GetString(-1425428972)), typeof(System.Windows.Forms.FormStartPosition));
    AppSettings.Preferences.WindowLayout.WindowState = (System.Windows.Forms.FormWindowState)telvevik.Core.StringToEnum(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425461060), ResourceStringLoader.GetString(-1425461124), ResourceStringLoader.GetString(-1425433417)), typeof(System.Windows.Forms.FormWindowState));
    AppSettings.Preferences.WindowLayout.WindowLocation = telvevik.Core.ToPoint(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425461060), ResourceStringLoader.GetString(-1425461150), ResourceStringLoader.GetString(-1425428505)));
    AppSettings.Preferences.WindowLayout.WindowSize = telvevik.Core.ToSize(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425461060), ResourceStringLoader.GetString(-1425461135), ResourceStringLoader.GetString(-1425428505)));
    AppSettings.Preferences.FontSettings.FontFamily = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428495), ResourceStringLoader.GetString(-1425428542), ResourceStringLoader.GetString(-1425465389));
    AppSettings.Preferences.FontSettings.FontSize = telvevik.Registry.GetDWord(ResourceStringLoader.GetString(-1425428495), ResourceStringLoader.GetString(-1425428526), 10);
    AppSettings.Preferences.FontSettings.TextStyle = (System.Drawing.FontStyle)telvevik.Registry.GetDWord(ResourceStringLoader.GetString(-1425428495), ResourceStringLoader.GetString(-1425428574), 0);
    AppSettings.Preferences.FontSettings.TextColor = telvevik.Core.ToColor(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428495), ResourceStringLoader.GetString(-1425428557), ResourceStringLoader.GetString(-1425428604)));
    AppSettings.Preferences.AccountSettings.UserName = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425470658), ResourceStringLoader.GetString(-1425425468), ResourceStringLoader.GetString(-1425431412));
    AppSettings.Preferences.AccountSettings.AccountId = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425470658), ResourceStringLoader.GetString(-1425431380), string.Empty);
    AppSettings.Preferences.AccountSettings.Aliases = telvevik.Core.ToHashTable(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425470658), ResourceStringLoader.GetString(-1425458926), string.Empty), ResourceStringLoader.GetString(-1425458934));
    string[] values = telvevik.Core.Split(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425470658), ResourceStringLoader.GetString(-1425433066), string.Empty), ResourceStringLoader.GetString(-1425433074));

    foreach (string account in values) {
      if (account != string.Empty) {
        AppSettings.Preferences.AccountSettings.Accounts.Add(account);
      }
    }

    AppSettings.Preferences.MiscSettings.ConfirmExit = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425460327), ResourceStringLoader.GetString(-1425460343), true);
    values = telvevik.Core.Split(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428787), ResourceStringLoader.GetString(-1425424752), string.Empty), ResourceStringLoader.GetString(-1425433074));

    foreach (string blockedUser in values) {
      if (blockedUser != string.Empty) {
        AppSettings.Preferences.FilterSettings.BlockedUsers.Add(blockedUser);
      }
    }

    values = telvevik.Core.Split(telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428787), ResourceStringLoader.GetString(-1425427360), string.Empty), ResourceStringLoader.GetString(-1425433074));

    foreach (string allowedUser in values) {
      if (allowedUser != string.Empty) {
        AppSettings.Preferences.FilterSettings.AllowedUsers.Add(allowedUser);
      }
    }

    AppSettings.Preferences.FilterSettings.HideOffline = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425428787), ResourceStringLoader.GetString(-1425428772), false);
    AppSettings.Preferences.FilterSettings.HideIdle = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425428787), ResourceStringLoader.GetString(-1425428820), false);
    AppSettings.Preferences.FilterSettings.HideAway = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425428787), ResourceStringLoader.GetString(-1425428805), false);
    AppSettings.Preferences.EndpointSettings.PrimaryServer = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428590), ResourceStringLoader.GetString(-1425428635), ResourceStringLoader.GetString(-1425428948));
    AppSettings.Preferences.EndpointSettings.SecondaryServer = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428590), ResourceStringLoader.GetString(-1425428620), ResourceStringLoader.GetString(-1425428935));
    AppSettings.Preferences.FeatureFlags.OpenLastFile = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425464053), ResourceStringLoader.GetString(-1425428669), false);
    AppSettings.Preferences.FeatureFlags.AutoRun = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425464053), ResourceStringLoader.GetString(-1425428702), false);
    AppSettings.Preferences.PathSettings.AutoUpdate = telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425428682), ResourceStringLoader.GetString(-1425428733), true);
    AppSettings.Preferences.PathSettings.ProxyHost = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428682), ResourceStringLoader.GetString(-1425428719), string.Empty);
    AppSettings.Preferences.PathSettings.ProxyUser = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428682), ResourceStringLoader.GetString(-1425430292), string.Empty);
    AppSettings.Preferences.PathSettings.LogFolder = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428682), ResourceStringLoader.GetString(-1425430329), System.Windows.Forms.Application.StartupPath + ResourceStringLoader.GetString(-1425430308));
    AppSettings.Preferences.PathSettings.DataFolder = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428682), ResourceStringLoader.GetString(-1425430349), System.Windows.Forms.Application.StartupPath + ResourceStringLoader.GetString(-1425430308));
    AppSettings.Preferences.PathSettings.BackupFolder = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425428682), ResourceStringLoader.GetString(-1425430389), string.Empty);
    AppSettings.Preferences.StartupOption.SetEnabled(telvevik.Registry.GetBoolean(ResourceStringLoader.GetString(-1425428988), ResourceStringLoader.GetString(-1425472493), true));
  }

  public static class Preferences {
    public static class WindowLayout {
      public static System.Drawing.Point WindowLocation;
      public static System.Drawing.Size WindowSize;
      public static System.Windows.Forms.FormStartPosition StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      public static System.Windows.Forms.FormWindowState WindowState = System.Windows.Forms.FormWindowState.Normal;
    }

    public static class FontSettings {
      public static string FontFamily = ResourceStringLoader.GetString(-1425465389);
      public static int FontSize = 10;
      public static System.Drawing.FontStyle TextStyle = System.Drawing.FontStyle.Regular;
      public static System.Drawing.Color TextColor = System.Drawing.Color.Black;
    }

    public static class PathSettings {
      public static bool AutoUpdate = true;
      public static string ProxyHost = string.Empty;
      public static string ProxyUser = string.Empty;
      public static string DataFolder = string.Empty;
      public static string LogFolder = string.Empty;
      public static string BackupFolder = string.Empty;
    }

    public static class FeatureFlags {
      public static bool OpenLastFile;
      public static bool AutoRun;

      static FeatureFlags() {
      }
    }

    public static class EndpointSettings {
      public static string PrimaryServer = ResourceStringLoader.GetString(-1425428948);
      public static string SecondaryServer = ResourceStringLoader.GetString(-1425428935);
    }

    public static class AccountSettings {
      public static string UserName;
      public static string AccountId;
      public static System.Collections.Generic.List<string> Accounts = new System.Collections.Generic.List<string>();
      public static System.Collections.Hashtable Aliases;
    }

    public static class FilterSettings {
      public static System.Collections.Generic.List<string> BlockedUsers = new System.Collections.Generic.List<string>();
      public static System.Collections.Generic.List<string> AllowedUsers = new System.Collections.Generic.List<string>();
      public static bool HideOffline = false;
      public static bool HideIdle = false;
      public static bool HideAway = false;
    }

    public static class StartupOption {
      private static bool enabled;

      public static bool IsEnabled() {
        return enabled;
      }

      public static void SetEnabled(bool value) {
        enabled = value;
        telvevik.Registry.SetBoolean(ResourceStringLoader.GetString(-1425428988), ResourceStringLoader.GetString(-1425472493), value);
      }
    }

    public static class GeneralSettings {
      public static bool RestoreLayout;
    }

    public static class MiscSettings {
      public static bool ConfirmExit;
    }
  }
}
