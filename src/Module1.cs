/*
 * Connects a host's entry points to a service client whose channel state comes from
 * System.ServiceModel, through one lazily created client manager held in a static field.
 * Initialize hooks assembly resolution and enables m_notify; Uninitialize disposes the manager and
 * unhooks it. Long requests (opening an IOF file, updating or saving a machine) reset completion
 * flags on the callback, send the request, then spin until the callback reports completion, a
 * cancel is pending or the channel leaves the Opened state. The token helpers turn enum flags into
 * bit masks that DoesOperationMatchToken compares.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using ServiceClient;
using ServiceClient.ApplicationService;
#pragma warning disable 1591
#pragma warning disable 1571
internal unsafe partial class Module1
{
  /// <summary>
  /// One-shot flag: the first RegisterResolveOnAssemblyResolve call adds the handler and clears it,
  /// so later calls don't add it twice.
  /// </summary>
  internal static bool RegisterOnAssemblyResolve = true;
  /// <summary>
  /// Gates m_notify: before Initialize or after Uninitialize, notifications do nothing but still
  /// return true.
  /// </summary>
  internal static bool IsInitialized;
  /// <summary>
  /// Shared manager, created by the factory on first use; UninitializeInterops disposes and nulls
  /// it, so the next request builds a new one.
  /// </summary>
  internal static ApplicationClientManager<ApplicationCallback> ClientManager;
  internal static ApplicationCallback ApplicationCallback_Create(System.Action shutdownApplicationClient)
  {
    return new ApplicationCallback(shutdownApplicationClient);
  }
  internal static void OpenIOFFile(ApplicationClient application, ApplicationCallback callback, string iofFilePath, bool allowSavingDataToPartFile)
  {
    // A null, empty or missing path sends no request and leaves the callback flags as they were.
    if (!string.IsNullOrEmpty(iofFilePath) && File.Exists(iofFilePath))
    {
      // Flags are reset before the request so the wait below tracks this open and not a completion
      // left over from an earlier one.
      callback.IsOpenIOFComplete = false;
      callback.IsIOFEditingEnabled = true;
      callback.IsIOFDirty = false;
      callback.IsIOFOpen = false;
      application.BreakIOFLinkToMastercam();
      application.OpenIOF(iofFilePath, allowSavingDataToPartFile);
      if (application.State == CommunicationState.Opened)
      {
        // Busy wait with no return value; callers read the callback flags afterwards to learn
        // whether the open finished.
        while (!callback.IsOpenIOFComplete && !GetCancelPending() && application.State == CommunicationState.Opened)
        {
        }
      }
    }
  }
  internal static ApplicationClient ApplicationClientManager_GetClient()
  {
    ApplicationClient client = null;
    ApplicationClientManager<ApplicationCallback> manager = null;
    PostAction action = default(PostAction);
    // Going through the factory creates the shared manager if needed; only the client is handed
    // back.
    GetClientFromFactory(GetApplicationClientManagerFactory(), ref manager, ref client, ref action, false);
    return client;
  }
  // The factory gives the module's one manager, made on first use.
  internal static Func<ApplicationClientManager<ApplicationCallback>> GetApplicationClientManagerFactory()
  {
    return () =>
    {
      if (ClientManager == null)
      {
        ClientManager = new ApplicationClientManager<ApplicationCallback>(ApplicationCallback_Create);
      }
      return ClientManager;
    };
  }
  internal static void GetClientFromFactory(Func<ApplicationClientManager<ApplicationCallback>> factory, ref ApplicationClientManager<ApplicationCallback> manager, ref ApplicationClient client, ref PostAction action, bool unused)
  {
    manager = factory();
    client = manager.Client;
  }
  internal static void UninitializeInterops()
  {
    if (ClientManager != null)
    {
      ClientManager.Dispose();
      ClientManager = null;
    }
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool Begin_UpdateMachineForMigration(ApplicationClient application, ApplicationCallback callback, string migrationPathFrom, string migrationPathTo, Dictionary<MastercamFileType, string> mastercamFilePathOverrides)
  {
    // Reset first so a completion or result from an earlier update can't end this wait or leak
    // into its return value.
    callback.IsUpdateMachineComplete = false;
    callback.UpdateMachineResult = false;
    application.UpdateMachineForMigration(migrationPathFrom, migrationPathTo, mastercamFilePathOverrides);
    while (application.State == CommunicationState.Opened && !callback.IsUpdateMachineComplete)
    {
      // A pending cancel returns false whether or not the update later succeeds.
      if (GetCancelPending())
      {
        return false;
      }
    }
    // If the channel leaves Opened before completion, this is still the false set above unless the
    // callback has already written a result.
    return callback.UpdateMachineResult;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool Begin_SaveMachineFileToPath(ApplicationClient application, ApplicationCallback callback, string machineFilePath, uint overwriteMode)
  {
    if (!string.IsNullOrEmpty(machineFilePath))
    {
      // Modes above 3 are clamped to 3, so 7 becomes (SaveAction)3, while 0 to 3 pass through
      // unchanged.
      SaveAction saveAction = (SaveAction)Math.Min(overwriteMode, 3u);
      callback.IsSaveMachineComplete = false;
      callback.SaveMachineResult = false;
      application.SaveMachineForMigration(saveAction, machineFilePath);
      while (application.State == CommunicationState.Opened && !callback.IsSaveMachineComplete)
      {
        if (GetCancelPending())
        {
          return false;
        }
      }
    }
    return callback.SaveMachineResult;
  }
  internal static Assembly CurrentDomain_OnAssemblyResolve(object sender, ResolveEventArgs args)
  {
    try
    {
      Assembly executingAssembly = Assembly.GetExecutingAssembly();
      // Only requests made by this assembly are handled; any other request gets null, leaving
      // resolution to other handlers.
      if (executingAssembly != null && executingAssembly == args.RequestingAssembly)
      {
        AssemblyName name = new AssemblyName(args.Name);
        string location = Path.Combine(Path.GetDirectoryName(executingAssembly.Location), name.Name) + ".dll";
        if (File.Exists(location))
        {
          return Assembly.LoadFrom(location);
        }
      }
    }
    catch (Exception exception)
    {
      // Failures are reported without rethrowing, and the handler falls through to null.
      ShowExceptionMessage("ResolveAssembly", exception, false);
    }
    return null;
  }
  internal static void RegisterResolveOnAssemblyResolve()
  {
    if (RegisterOnAssemblyResolve)
    {
      AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_OnAssemblyResolve;
    }
    RegisterOnAssemblyResolve = false;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool m_notify(int notify_code)
  {
    if (!IsInitialized)
    {
      return true;
    }
    // Codes 3, 38 and 52 run both activations and 50 runs the licensing step; any other code does
    // nothing, and true is returned in every case.
    switch (notify_code)
    {
      case 3:
      case 38:
      case 52:
        DoActivateCodeExpert();
        DoActivateMessageHandler();
        break;
      case 50:
        DoProcessLicensedSoftware();
        break;
    }
    return true;
  }
  internal static int m_main(int unused)
  {
    return 1;
  }
  internal static void Initialize()
  {
    // Registration happens before the flag is set, so notifications are only acted on once the
    // resolver is in place.
    RegisterResolveOnAssemblyResolve();
    IsInitialized = true;
  }
  internal static void Uninitialize()
  {
    // The manager is disposed before the resolver is unhooked, so any assembly loads during
    // disposal can still resolve.
    UninitializeInterops();
    IsInitialized = false;
    AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_OnAssemblyResolve;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool GetAllowReplaceMachine()
  {
    // Returns false when there is no client or when any exception is thrown, which is reported
    // first.
    bool result = false;
    try
    {
      ApplicationClient applicationClient = ApplicationClientManager_GetClient();
      result = applicationClient != null;
      if (result)
      {
        result = applicationClient.GetAllowReplaceMachine();
      }
    }
    catch (Exception exception)
    {
      ShowExceptionMessage("GetAllowReplaceMachine", exception, false);
      result = false;
    }
    return result;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool GetSuppressReplaceMachineWarning()
  {
    // Same pattern as GetAllowReplaceMachine: false with no client or on an exception.
    bool result = false;
    try
    {
      ApplicationClient applicationClient = ApplicationClientManager_GetClient();
      result = applicationClient != null;
      if (result)
      {
        result = applicationClient.GetSuppressReplaceMachineWarning();
      }
    }
    catch (Exception exception)
    {
      ShowExceptionMessage("GetSuppressReplaceMachineWarning", exception, false);
      result = false;
    }
    return result;
  }
  internal static uint ConvertTokenConfigToMask(TokenConfigurationTypes config)
  {
    uint mask;
    // Copies only bits 1 to 128; for example 0x105 gives 5, since bit 256 is never tested.
    mask = (((int)config & 1) != 0) ? 1u : 0u;
    if (((int)config & 2) != 0)
    {
      mask = mask | 2u;
    }
    if (((int)config & 4) != 0)
    {
      mask = mask | 4u;
    }
    if (((int)config & 8) != 0)
    {
      mask = mask | 8u;
    }
    if (((int)config & 16) != 0)
    {
      mask = mask | 16u;
    }
    if (((int)config & 32) != 0)
    {
      mask = mask | 32u;
    }
    if (((int)config & 64) != 0)
    {
      mask = mask | 64u;
    }
    if (((int)config & 128) != 0)
    {
      mask = mask | 128u;
    }
    return mask;
  }
  /// <summary>
  /// Copies the eleven bits 1 to 1024; any higher bit is dropped.
  /// </summary>
  internal static uint ConvertTokenOpTypeToMask(TokenOperationTypes opType)
  {
    uint mask;
    mask = (((int)opType & 1) != 0) ? 1u : 0u;
    if (((int)opType & 2) != 0)
    {
      mask = mask | 2u;
    }
    if (((int)opType & 4) != 0)
    {
      mask = mask | 4u;
    }
    if (((int)opType & 8) != 0)
    {
      mask = mask | 8u;
    }
    if (((int)opType & 16) != 0)
    {
      mask = mask | 16u;
    }
    if (((int)opType & 32) != 0)
    {
      mask = mask | 32u;
    }
    if (((int)opType & 64) != 0)
    {
      mask = mask | 64u;
    }
    if (((int)opType & 128) != 0)
    {
      mask = mask | 128u;
    }
    if (((int)opType & 256) != 0)
    {
      mask = mask | 256u;
    }
    if (((int)opType & 512) != 0)
    {
      mask = mask | 512u;
    }
    if (((int)opType & 1024) != 0)
    {
      mask = mask | 1024u;
    }
    return mask;
  }
  /// <summary>
  /// Only the three lowest bits survive, so 0xF gives 7.
  /// </summary>
  internal static uint ConvertTokenMachineTypeToMask(TokenMachineTypes machineType)
  {
    uint mask;
    mask = (((int)machineType & 1) != 0) ? 1u : 0u;
    if (((int)machineType & 2) != 0)
    {
      mask = mask | 2u;
    }
    if (((int)machineType & 4) != 0)
    {
      mask = mask | 4u;
    }
    return mask;
  }
  /// <summary>
  /// Copies the six bits 1 to 32; 0x41 gives 1.
  /// </summary>
  internal static uint ConvertTokenMillTypeToMask(TokenMillTypes millType)
  {
    uint mask;
    mask = (((int)millType & 1) != 0) ? 1u : 0u;
    if (((int)millType & 2) != 0)
    {
      mask = mask | 2u;
    }
    if (((int)millType & 4) != 0)
    {
      mask = mask | 4u;
    }
    if (((int)millType & 8) != 0)
    {
      mask = mask | 8u;
    }
    if (((int)millType & 16) != 0)
    {
      mask = mask | 16u;
    }
    if (((int)millType & 32) != 0)
    {
      mask = mask | 32u;
    }
    return mask;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool DoesOperationMatchToken(uint tokenOpTypeMask, uint tokenMachTypeMask, uint tokenMillTypeMask, uint opTypeMask, uint machineMask, uint millMask)
  {
    // A zero token mask puts no limit on the operation; otherwise every bit of opTypeMask must be
    // in the token, so token 11 accepts op 8 (11 & 8 = 8) but rejects op 4.
    if (tokenOpTypeMask != 0u && (tokenOpTypeMask & opTypeMask) != opTypeMask)
    {
      return false;
    }
    bool result = true;
    if (tokenMachTypeMask != 0u)
    {
      // Machine and mill checks only need an overlap, not containment: token 2 with machine 6
      // passes because 2 & 6 = 2.
      result = (tokenMachTypeMask & machineMask) != 0u;
    }
    // The mill mask is tested only when the operation mask is exactly 1 or 8; a combined mask such
    // as 9 skips it. With op 8, mill token 4 and mill mask 3, the result is false.
    bool usesMillTypes = opTypeMask == 1u || opTypeMask == 8u;
    if (usesMillTypes && tokenMillTypeMask != 0u)
    {
      result = result && (tokenMillTypeMask & millMask) != 0u;
    }
    return result;
  }
}
