/*
 * Root navigation shell, built from the markup that InitializeComponent loads.
 */
namespace Terminal;

public partial class AppShell : Shell
{
  public AppShell() => this.InitializeComponent();
}
