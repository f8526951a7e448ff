/*
 * iOS entry point that starts UIKit with AppDelegate as the application delegate.
 */
using ObjCRuntime;
using UIKit;

namespace Terminal;

public class Program
{
  static void Main(string[] args)
  {
    UIApplication.Main(args, null, typeof(AppDelegate));
  }
}
