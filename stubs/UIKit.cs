// A plain stand-in for the iOS host (UIKit, Foundation, ObjCRuntime and MAUI's iOS delegate),
// which no package here has. It launches the app on the calling thread; its screen is standard
// output, where each Label's text is written whenever it changes.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace Foundation
{
  /// <summary>Names a class for the Objective-C runtime; nothing reads it here.</summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class RegisterAttribute(string name) : Attribute
  {
    public string Name { get; } = name;
  }
}

namespace ObjCRuntime { }

namespace UIKit
{
  public class UIApplication
  {
    /// <summary>Creates the delegate and launches it on the calling thread, the main thread.</summary>
    public static void Main(string[] args, string? principalClassName, Type delegateClass) =>
      ((Microsoft.Maui.MauiUIApplicationDelegate) Activator.CreateInstance(delegateClass)!).Launch();
  }
}

namespace Microsoft.Maui
{
  public abstract class MauiUIApplicationDelegate : IDispatcherProvider, IDispatcher
  {
    private readonly BlockingCollection<Action> queue = new();
    private int mainThread;

    protected abstract MauiApp CreateMauiApp();

    /// <summary>Builds the app, shows its shell's page, then runs the main loop until the process ends.</summary>
    internal void Launch()
    {
      mainThread = Environment.CurrentManagedThreadId;
      DispatcherProvider.SetCurrent(this);
      MauiApp app = CreateMauiApp();
      var window = (Window) app.Services.GetRequiredService<IApplication>().CreateWindow(null);
      var handler = new HostHandler();
      handler.SetMauiContext(new MauiContext(app.Services));
      window.Handler = handler;
      var shell = (Shell) window.Page!;
      var content = (IShellContentController) shell.CurrentItem.CurrentItem.CurrentItem;
      Page page = content.GetOrCreateContent();
      foreach (Label label in page.GetVisualTreeDescendants().OfType<Label>())
      {
        label.PropertyChanged += (_, e) =>
        {
          if (e.PropertyName == Label.TextProperty.PropertyName)
          {
            Console.WriteLine(label.Text);
          }
        };
      }
      page.SendAppearing();
      foreach (Action action in queue.GetConsumingEnumerable())
      {
        action();
      }
    }

    public IDispatcher? GetForCurrentThread() => this;

    public bool IsDispatchRequired => Environment.CurrentManagedThreadId != mainThread;

    public bool Dispatch(Action action) => queue.TryAdd(action);

    public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException();

    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();

    /// <summary>Gives the window a context with the app's services; net10.0 has no platform handlers.</summary>
    private class HostHandler() : ElementHandler<IElement, object>(new PropertyMapper<IElement>())
    {
      protected override object CreatePlatformElement() => new();
    }
  }
}
