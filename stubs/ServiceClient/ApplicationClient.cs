// Stand-in for the host's application service and the client proxy to it: the service is not
// rebuilt. The channel points at this machine and nothing is sent on it; Open, Abort and Close give
// the client its real states. Each request is carried out here on the files named, and its
// completion reaches the callback from another thread, as the service's does.
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;

namespace ServiceClient.ApplicationService
{
  public class ApplicationClient : ClientBase<IApplication>, IApplication
  {
    private readonly IApplicationCallback callback;
    private string iofFilePath;
    private string machineFilePath;

    public ApplicationClient(IApplicationCallback callback)
      : base(new BasicHttpBinding(), new EndpointAddress("http://localhost/ApplicationService"))
    {
      this.callback = callback;
    }

    // The host's settings, false until its side sets them.
    public bool AllowReplaceMachine { get; set; }

    public bool SuppressReplaceMachineWarning { get; set; }

    public void BreakIOFLinkToMastercam()
    {
      RequireOpened();
      iofFilePath = null;
    }

    public void OpenIOF(string iofFilePath, bool allowSavingDataToPartFile)
    {
      RequireOpened();
      bool opened = File.Exists(iofFilePath);
      if (opened)
      {
        this.iofFilePath = iofFilePath;
      }
      Task.Run(() => callback.OnOpenIOFComplete(opened));
    }

    public void UpdateMachineForMigration(string migrationPathFrom, string migrationPathTo, Dictionary<MastercamFileType, string> mastercamFilePathOverrides)
    {
      RequireOpened();
      bool updated = File.Exists(migrationPathFrom);
      if (updated)
      {
        File.Copy(migrationPathFrom, migrationPathTo, true);
        machineFilePath = migrationPathTo;
      }
      Task.Run(() => callback.OnUpdateMachineComplete(updated));
    }

    public void SaveMachineForMigration(SaveAction saveAction, string machineFilePath)
    {
      RequireOpened();
      bool saved = this.machineFilePath != null;
      if (saved)
      {
        File.Copy(this.machineFilePath, machineFilePath, true);
      }
      Task.Run(() => callback.OnSaveMachineComplete(saved));
    }

    public bool GetAllowReplaceMachine()
    {
      RequireOpened();
      return AllowReplaceMachine;
    }

    public bool GetSuppressReplaceMachineWarning()
    {
      RequireOpened();
      return SuppressReplaceMachineWarning;
    }

    // A proxy whose channel is not open refuses every request.
    private void RequireOpened()
    {
      if (State != CommunicationState.Opened)
      {
        throw new CommunicationObjectAbortedException("The application client is " + State + ".");
      }
    }
  }
}
