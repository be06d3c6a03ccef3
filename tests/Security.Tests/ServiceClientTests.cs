/*
 * Tests Module1's wrappers around the application service, using the ApplicationClient that works
 * on real files in a temporary folder and reports completion from another thread. The constructor
 * clears the interop state and the static host fields, then takes the client and the callback from
 * one manager made by the factory. Dispose clears them again and deletes the folder. The
 * assertions made right after each wrapper call rely on that call waiting for its completion
 * callback.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using ServiceClient.ApplicationService;
using Xunit;

public unsafe class ServiceClientTests : IDisposable
{
  /// <summary>
  /// xUnit makes a new instance for each test, so each test gets its own uniquely named folder.
  /// </summary>
  private readonly string folder = Directory.CreateTempSubdirectory("security-tests").FullName;
  private readonly ApplicationClient client;
  private readonly ApplicationCallback callback;

  public ServiceClientTests()
  {
    // This runs first so that each test gets a new manager rather than a client closed by an
    // earlier test.
    Module1.UninitializeInterops();
    Module1.CancelPending = false;
    Module1.ActiveMachine = null;
    client = Module1.ApplicationClientManager_GetClient();
    // Calling the factory again is expected to give the same manager, so this callback belongs to
    // the client taken above.
    callback = Module1.GetApplicationClientManagerFactory()().Callback;
  }

  public void Dispose()
  {
    Module1.UninitializeInterops();
    Module1.CancelPending = false;
    Directory.Delete(folder, true);
  }

  private string MakeFile(string name, string text)
  {
    string path = Path.Combine(folder, name);
    File.WriteAllText(path, text);
    return path;
  }

  [Fact]
  public void GetClientGivesTheOneOpenedClientOfTheFactorysManager()
  {
    Assert.Equal(CommunicationState.Opened, client.State);
    Assert.Same(client, Module1.ApplicationClientManager_GetClient());
    Assert.Same(client, Module1.GetApplicationClientManagerFactory()().Client);
  }

  [Fact]
  public void OpenIOFFileResetsTheFlagsAndWaitsForTheOpen()
  {
    // The flags start opposite to the expected values, so the assertions show that OpenIOFFile
    // resets them.
    callback.IsIOFDirty = true;
    callback.IsIOFEditingEnabled = false;
    Module1.OpenIOFFile(client, callback, MakeFile("part.iof", "iof"), false);
    Assert.True(callback.IsOpenIOFComplete);
    Assert.True(callback.IsIOFOpen);
    Assert.False(callback.IsIOFDirty);
    Assert.True(callback.IsIOFEditingEnabled);

    // A missing file sends nothing, so the flags stay as they were.
    Module1.OpenIOFFile(client, callback, Path.Combine(folder, "missing.iof"), false);
    Assert.True(callback.IsOpenIOFComplete);
    Assert.True(callback.IsIOFOpen);
  }

  [Fact]
  public void UpdateMachineForMigrationCopiesTheMachineAndGivesTheServicesResult()
  {
    string from = MakeFile("old.mmd", "machine");
    string to = Path.Combine(folder, "new.mmd");
    // The result is true only when the source file exists and is copied to the target.
    Assert.True(Module1.Begin_UpdateMachineForMigration(client, callback, from, to, null));
    Assert.Equal("machine", File.ReadAllText(to));

    Assert.False(Module1.Begin_UpdateMachineForMigration(client, callback, Path.Combine(folder, "missing.mmd"), to, null));

    // With the host's cancel flag set, the call gives false even though the source exists.
    Module1.CancelPending = true;
    Assert.False(Module1.Begin_UpdateMachineForMigration(client, callback, from, to, null));
  }

  [Fact]
  public void SaveMachineFileToPathSavesTheMigratedMachine()
  {
    // Saving copies the machine path that this migration recorded; without it, the save gives
    // false.
    Module1.Begin_UpdateMachineForMigration(client, callback, MakeFile("old.mmd", "machine"), Path.Combine(folder, "new.mmd"), null);
    string saved = Path.Combine(folder, "saved.mmd");
    Assert.True(Module1.Begin_SaveMachineFileToPath(client, callback, saved, 7u));
    Assert.Equal("machine", File.ReadAllText(saved));

    // An empty path makes no request and gives the result already held.
    Assert.True(Module1.Begin_SaveMachineFileToPath(client, callback, "", 0u));
  }

  [Fact]
  public void ReplaceMachineSettingsComeFromTheServiceAndFailToFalseAfterServerClosing()
  {
    // These values are returned only while the channel is Opened.
    client.AllowReplaceMachine = true;
    client.SuppressReplaceMachineWarning = true;
    Assert.True(Module1.GetAllowReplaceMachine());
    Assert.True(Module1.GetSuppressReplaceMachineWarning());

    // ServerClosing aborts the client, which leaves it Closed; later requests throw, and each
    // wrapper is expected to give false and report under its own name on standard error.
    callback.ServerClosing();
    Assert.Equal(CommunicationState.Closed, client.State);
    string[] written = HostOutput.Capture(() =>
    {
      Assert.False(Module1.GetAllowReplaceMachine());
      Assert.False(Module1.GetSuppressReplaceMachineWarning());
    });
    Assert.Contains("GetAllowReplaceMachine: ", written[1]);
    Assert.Contains("GetSuppressReplaceMachineWarning: ", written[1]);
  }

  [Fact]
  public void OnMachineSavedSendsTheActiveMachinesCommandThenClearsItsFlags()
  {
    // With no active machine, nothing is sent.
    Assert.Equal("", HostOutput.Capture(callback.OnMachineSaved)[0]);

    // The first four bytes hold the callback type read by MachineCallbackGetType, so 42 should
    // appear in the first message.
    CCNCMachine* machine = (CCNCMachine*)NativeMemory.AllocZeroed((nuint)sizeof(CCNCMachine));
    try
    {
      *(int*)machine = 42;
      Module1.ActiveMachine = machine;
      string[] lines = HostOutput.Capture(callback.OnMachineSaved)[0].Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
      // The command is sent first, then the dirty flag and the offsets flag are cleared, both on
      // the same machine.
      Assert.Equal(new[] { "OfflineMachineCommandCallbackSendCommandMsg(42)", "MachineSetIsDirty(" + (IntPtr)machine + ", False)", "MachineSetNoOffsetsChanged(" + (IntPtr)machine + ", False)" }, lines);
    }
    finally
    {
      // This is cleared before freeing, so no later code sees the freed block.
      Module1.ActiveMachine = null;
      NativeMemory.Free(machine);
    }
  }
}
