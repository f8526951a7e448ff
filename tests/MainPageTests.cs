using Microsoft.Maui.Controls;
using Xunit;

namespace Terminal.Tests;

public class MainPageTests
{
  /// <summary>
  /// Starts the app as iOS would, from a folder whose parent later gets logger.txt.
  /// </summary>
  [Fact]
  public void ShowsTheWholeLogAfterEachChange()
  {
    string root = Directory.CreateTempSubdirectory().FullName;
    Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(root, "app")).FullName);
    new Thread(() => typeof(Program).Assembly.EntryPoint!.Invoke(null, [Array.Empty<string>()])) { IsBackground = true }.Start();

    Label? terminal = null;
    Assert.True(SpinWait.SpinUntil(() =>
    {
      IReadOnlyList<Window>? windows = Application.Current?.Windows;
      terminal = windows?.Count > 0 ? (windows[0].Page as Shell)?.CurrentPage?.FindByName<Label>("terminal") : null;
      return terminal != null;
    }, TimeSpan.FromSeconds(30)));

    // With no logger.txt, a few polls leave the text empty.
    Thread.Sleep(2000);
    Assert.Equal("", terminal!.Text);

    string log = Path.Combine(root, "logger.txt");
    File.WriteAllText(log, "first line\n");
    Assert.True(SpinWait.SpinUntil(() => terminal.Text == "first line\n", TimeSpan.FromSeconds(30)));
    File.AppendAllText(log, "second line\n");
    Assert.True(SpinWait.SpinUntil(() => terminal.Text == "first line\nsecond line\n", TimeSpan.FromSeconds(30)));

    // While the logger holds the file locked, polls fail and the app goes on.
    using (var writer = new StreamWriter(new FileStream(log, FileMode.Append, FileAccess.Write, FileShare.None)))
    {
      writer.Write("third line\n");
      Thread.Sleep(2000);
    }
    Assert.True(SpinWait.SpinUntil(() => terminal.Text == "first line\nsecond line\nthird line\n", TimeSpan.FromSeconds(30)));
  }
}
