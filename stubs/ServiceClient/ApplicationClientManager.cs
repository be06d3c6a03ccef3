// Stand-in for the service client library's manager: it makes the callback and the opened client
// for it, and shuts the client down when the service closes.
using System;
using ServiceClient.ApplicationService;

namespace ServiceClient
{
  public class ApplicationClientManager<TCallback> : IDisposable where TCallback : IApplicationCallback
  {
    public ApplicationClientManager(Func<Action, TCallback> createCallback)
    {
      Callback = createCallback(Shutdown);
      Client = new ApplicationClient(Callback);
      Client.Open();
    }

    public ApplicationClient Client { get; }

    public TCallback Callback { get; }

    public void Dispose()
    {
      Client.Close();
      (Callback as IDisposable)?.Dispose();
    }

    private void Shutdown()
    {
      Client.Abort();
    }
  }
}
