/*
 * Calls Module1's entry points directly, as the host would: Initialize and Uninitialize, m_main,
 * m_notify, the assembly resolver and MachineHandle release. Module1 keeps static state, so
 * Dispose uninitializes after every test and each test starts with the module uninitialized. Host
 * actions are checked through HostOutput.Capture: element 0 is standard output, where each host
 * call writes one line, and element 1 is standard error.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using ServiceClient.ApplicationService;
using Xunit;

public unsafe class EntryPointTests : IDisposable
{
  public void Dispose()
  {
    Module1.Uninitialize();
  }

  [Fact]
  public void InitializeAttachesTheResolverOnceAndUninitializeReleasesTheClient()
  {
    Module1.Initialize();
    Assert.True(Module1.IsInitialized);
    Assert.False(Module1.RegisterOnAssemblyResolve);
    Assert.Equal(1, Module1.m_main(0));
    ApplicationClient client = Module1.ApplicationClientManager_GetClient();

    Module1.Uninitialize();
    Assert.False(Module1.IsInitialized);
    // Uninitialize is expected to close this client, and the next request builds a different one.
    Assert.Equal(CommunicationState.Closed, client.State);
    Assert.NotSame(client, Module1.ApplicationClientManager_GetClient());
  }

  [Fact]
  public void NotificationsAreHandledOnlyAfterInitialize()
  {
    // Before Initialize, m_notify still gives true, but no host call may be written.
    Module1.Uninitialize();
    Assert.Equal("", HostOutput.Capture(() => Assert.True(Module1.m_notify(3)))[0]);

    Module1.Initialize();
    // Codes 3, 38 and 52 each run the code expert and then the message handler, in that order; 50
    // runs only the licensed-software step, and another code such as 7 writes nothing.
    foreach (int code in new[] { 3, 38, 52 })
    {
      Assert.Equal("DoActivateCodeExpert()" + Environment.NewLine + "DoActivateMessageHandler()" + Environment.NewLine, HostOutput.Capture(() => Assert.True(Module1.m_notify(code)))[0]);
    }
    Assert.Equal("DoProcessLicensedSoftware()" + Environment.NewLine, HostOutput.Capture(() => Assert.True(Module1.m_notify(50)))[0]);
    Assert.Equal("", HostOutput.Capture(() => Assert.True(Module1.m_notify(7)))[0]);
  }

  [Fact]
  public void ResolverLoadsOnlyThisAssemblysRequestsFromItsFolder()
  {
    Assembly security = typeof(Module1).Assembly;
    // A request made by the Security assembly itself loads ServiceClient even when the name
    // carries a version; the same name asked for by any other assembly gives null.
    Assert.Equal("ServiceClient", Module1.CurrentDomain_OnAssemblyResolve(null, new ResolveEventArgs("ServiceClient, Version=1.0.0.0", security)).GetName().Name);
    Assert.Null(Module1.CurrentDomain_OnAssemblyResolve(null, new ResolveEventArgs("ServiceClient", typeof(EntryPointTests).Assembly)));
    Assert.Null(Module1.CurrentDomain_OnAssemblyResolve(null, new ResolveEventArgs("NoSuchAssembly", security)));

    // An empty name gives null, and the failure goes to standard error under the place name
    // ResolveAssembly.
    string[] written = HostOutput.Capture(() => Assert.Null(Module1.CurrentDomain_OnAssemblyResolve(null, new ResolveEventArgs("", security))));
    Assert.StartsWith("ResolveAssembly: ", written[1]);
  }

  [Fact]
  public void ReleaseHandleHandsTheHandleToTheHost()
  {
    MachineHandle handle = default(MachineHandle);
    MachineHandle* pointer = &handle;
    // The pointer only serves as an address: the test checks that ReleaseHandle passes that same
    // address to DestroyMachineHandle.
    Assert.Equal("DestroyMachineHandle(" + (IntPtr)pointer + ")" + Environment.NewLine, HostOutput.Capture(() => MachineHandle.ReleaseHandle(pointer))[0]);
  }
}
