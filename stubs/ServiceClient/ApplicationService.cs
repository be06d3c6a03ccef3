// Stand-in for the host's service client library: the contracts and data types of its application
// service, with only the members that the module uses.
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace ServiceClient.ApplicationService
{
  [ServiceContract]
  public interface IApplication
  {
    [OperationContract]
    void BreakIOFLinkToMastercam();
    [OperationContract]
    void OpenIOF(string iofFilePath, bool allowSavingDataToPartFile);
    [OperationContract]
    void UpdateMachineForMigration(string migrationPathFrom, string migrationPathTo, Dictionary<MastercamFileType, string> mastercamFilePathOverrides);
    [OperationContract]
    void SaveMachineForMigration(SaveAction saveAction, string machineFilePath);
    [OperationContract]
    bool GetAllowReplaceMachine();
    [OperationContract]
    bool GetSuppressReplaceMachineWarning();
  }

  public interface IApplicationCallback
  {
    void ServerClosing();
    void OnOpenMachineComplete(OpenedMachineInfo result);
    void OnUpdateMachineComplete(bool result);
    void OnSaveMachineComplete(bool result);
    void OnMachineSaved();
    void OnOpenIOFComplete(bool result);
    void RunHeartbeat();
  }

  public class OpenedMachineInfo
  {
  }

  public enum PostCompleteType
  {
    PostIncomplete
  }

  public enum SaveAction
  {
  }

  public enum MastercamFileType
  {
  }

  [Flags]
  public enum TokenConfigurationTypes
  {
  }

  [Flags]
  public enum TokenOperationTypes
  {
  }

  [Flags]
  public enum TokenMachineTypes
  {
  }

  [Flags]
  public enum TokenMillTypes
  {
  }

  public struct PostAction
  {
  }
}
