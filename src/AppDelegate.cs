/*
 * iOS application delegate that builds the app through MauiProgram.CreateMauiApp.
 */
using Foundation;

namespace Terminal;

[Register("AppDelegate")]
public class AppDelegate : MauiUIApplicationDelegate
{
  protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
