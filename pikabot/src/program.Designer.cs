using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

public sealed class SingleInstance {
  private static Mutex instanceMutex;

  [DllImport("user32.dll", EntryPoint = "ShowWindow")]
  private static extern int ShowWindow(IntPtr hWnd, int command);

  [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
  private static extern int SetForegroundWindow(IntPtr hWnd);

  [DllImport("user32.dll", EntryPoint = "IsIconic")]
  private static extern int IsIconic(IntPtr hWnd);

  private static IntPtr FindOtherInstanceWindow() {
    IntPtr handle = IntPtr.Zero;
    Process current = Process.GetCurrentProcess();
    Process[] processes = Process.GetProcessesByName(current.ProcessName);

    foreach (Process process in processes) {
      if (process.Id != current.Id && process.MainModule.FileName == current.MainModule.FileName && process.MainWindowHandle != IntPtr.Zero) {
        handle = process.MainWindowHandle;
        break;
      }
    }

    return handle;
  }

  private static void ActivateOtherInstance() {
    IntPtr handle = SingleInstance.FindOtherInstanceWindow();
    if (handle != IntPtr.Zero) {
      if (SingleInstance.IsIconic(handle) != 0) {
        SingleInstance.ShowWindow(handle, 9);
      }

      SingleInstance.SetForegroundWindow(handle);
    }
  }

  public static bool RunSingleInstance(Form form) {
    if (SingleInstance.IsAnotherInstanceRunning()) {
      SingleInstance.ActivateOtherInstance();
      return false;
    }

    Application.Run(form);
    return true;
  }

  public static bool IsFirstInstance() {
    if (SingleInstance.IsAnotherInstanceRunning()) {
      return false;
    }

    return true;
  }

  private static bool IsAnotherInstanceRunning() {
    string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
    System.IO.FileSystemInfo file = new System.IO.FileInfo(location);
    string fileName = file.Name;
    bool createdNew;
    SingleInstance.instanceMutex = new Mutex(true, ResourceStringLoader.GetString(-1425430255) + fileName, out createdNew);
    if (createdNew) {
      SingleInstance.instanceMutex.ReleaseMutex();
    }

    return !createdNew;
  }
}
