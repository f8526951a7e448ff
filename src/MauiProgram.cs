/*
 * Builds the MAUI app with App as its application class and registers two bundled font files.
 */
namespace Terminal;

public static class MauiProgram
{
  public static MauiApp CreateMauiApp()
  {
    return MauiApp.CreateBuilder().UseMauiApp<App>().ConfigureFonts(fonts =>
    {
      // The second argument is the alias that markup uses to pick this font.
      fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
      fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
    }).Build();
  }
}
