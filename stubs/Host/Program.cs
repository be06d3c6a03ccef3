// Stand-in for the host program that loads the plug-in: it is not rebuilt. It loads Security, finds
// Module1 by name, calls Initialize and m_main(0), then m_notify for each code on the command line,
// then Uninitialize, and prints what each entry point gives.
using System;
using System.IO;
using System.Reflection;

internal static class Program
{
  internal static void Main(string[] args)
  {
    Assembly plugIn = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Security.dll"));
    Type module = plugIn.GetType("Module1", true);
    Call(module, "Initialize");
    Console.WriteLine("m_main(0) = " + Call(module, "m_main", 0));
    foreach (string code in args)
    {
      Console.WriteLine("m_notify(" + code + "):");
      Console.WriteLine("  returned " + Call(module, "m_notify", int.Parse(code)));
    }
    Call(module, "Uninitialize");
  }

  private static object Call(Type module, string name, params object[] arguments)
  {
    return module.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, arguments);
  }
}
