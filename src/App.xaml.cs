namespace Terminal;

public partial class App : global::Microsoft.Maui.Controls.Application
{
  public App()
  {
    this.InitializeComponent();
    // The shell hosts MainPage as its only content.
    this.MainPage = (global::Microsoft.Maui.Controls.Page) new AppShell();
  }
}
