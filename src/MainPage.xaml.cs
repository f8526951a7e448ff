using System.Threading;

namespace Terminal;

public partial class MainPage : ContentPage
{
  /// <summary>
  /// Relative path, resolved against the process's current working directory rather than the app
  /// bundle.
  /// </summary>
  private string path = "../logger.txt";

  /// <summary>Set once the polling thread has started; later appearances share it.</summary>
  private bool polling;

  public MainPage()
  {
    InitializeComponent();
  }

  private async void ReadFile()
  {
    // A missing file leaves the shown text unchanged.
    if (!File.Exists(path))
    {
      return;
    }

    string terminalText;
    try
    {
      terminalText = await File.ReadAllTextAsync(path);
    }
    catch (IOException)
    {
      // A file held open by the logger, or deleted after the check, is read on the next poll.
      return;
    }

    // Only a length change triggers a refresh, so an edit that keeps the same length is not shown.
    if (terminalText.Length == terminal.Text.Length)
    {
      return;
    }

    if (DeviceInfo.Current.Platform == DevicePlatform.WinUI)
    {
      // Label text is set on the UI thread because ReadFile runs on a background thread.
      Application.Current.Dispatcher.Dispatch(() =>
      {
        terminal.Text = terminalText;
      });
    }
    else
    {
      MainThread.BeginInvokeOnMainThread(() =>
      {
        terminal.Text = terminalText;
      });
    }
  }

  protected override void OnAppearing()
  {
    base.OnAppearing();

    if (polling)
    {
      return;
    }
    polling = true;
    Thread thread = new(StartTimer);
    thread.Start();
  }

  private async void StartTimer()
  {
    while (true)
    {
      ReadFile();
      // Sets the polling interval to half a second.
      Thread.Sleep(500);
    }
  }
}
