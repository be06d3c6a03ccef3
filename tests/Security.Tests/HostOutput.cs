using System;
using System.IO;
using Xunit;

// Module1's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class HostOutput
{
  // Runs the action and gives what the host calls wrote: standard output, then standard error.
  internal static string[] Capture(Action action)
  {
    TextWriter output = Console.Out;
    TextWriter error = Console.Error;
    StringWriter capturedOutput = new StringWriter();
    StringWriter capturedError = new StringWriter();
    Console.SetOut(capturedOutput);
    Console.SetError(capturedError);
    try
    {
      action();
    }
    finally
    {
      Console.SetOut(output);
      Console.SetError(error);
    }
    return new[] { capturedOutput.ToString(), capturedError.ToString() };
  }
}
