// Stand-in for the host program's native calls that the module makes: the host is not rebuilt.
// Its state is kept in fields that the host's side sets; each action writes one line naming the
// call and its arguments to standard output, and nothing more.
using System;
internal unsafe partial class Module1
{
  internal static bool CancelPending;
  internal static CCNCMachine* ActiveMachine;
  internal static bool GetCancelPending()
  {
    return CancelPending;
  }
  internal static CCNCMachine* OMgetActiveMachine()
  {
    return ActiveMachine;
  }
  // This stand-in keeps the machine's callback type in the first four bytes of its block.
  internal static int MachineCallbackGetType(CCNCMachine* machine)
  {
    return *(int*)machine;
  }
  internal static void OfflineMachineCommandCallbackSendCommandMsg(int callbackType)
  {
    Console.WriteLine("OfflineMachineCommandCallbackSendCommandMsg(" + callbackType + ")");
  }
  internal static void MachineSetIsDirty(CCNCMachine* machine, bool isDirty)
  {
    Console.WriteLine("MachineSetIsDirty(" + (IntPtr)machine + ", " + isDirty + ")");
  }
  internal static void MachineSetNoOffsetsChanged(CCNCMachine* machine, bool noOffsetsChanged)
  {
    Console.WriteLine("MachineSetNoOffsetsChanged(" + (IntPtr)machine + ", " + noOffsetsChanged + ")");
  }
  internal static void DestroyMachineHandle(MachineHandle* handle)
  {
    Console.WriteLine("DestroyMachineHandle(" + (IntPtr)handle + ")");
  }
  internal static void DoActivateCodeExpert()
  {
    Console.WriteLine("DoActivateCodeExpert()");
  }
  internal static void DoActivateMessageHandler()
  {
    Console.WriteLine("DoActivateMessageHandler()");
  }
  internal static void DoProcessLicensedSoftware()
  {
    Console.WriteLine("DoProcessLicensedSoftware()");
  }
  internal static void ShowExceptionMessage(string place, Exception exception, bool unused)
  {
    Console.Error.WriteLine(place + ": " + exception.Message);
  }
}
