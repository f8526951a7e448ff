namespace Terminal;

public partial class AppShell : global::Microsoft.Maui.Controls.Shell
{
  /// <summary>
  /// Builds the shell from AppShell.xaml, with the flyout disabled.
  /// </summary>
  public AppShell() => this.InitializeComponent();
}
