/*
 * Sets up the application and makes a new AppShell its root page.
 */
namespace Terminal;

public partial class App : Application
{
  public App()
  {
    this.InitializeComponent();
    this.MainPage = new AppShell();
  }
}
