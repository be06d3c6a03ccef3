/*
 * Collects the outcomes of asynchronous service requests so that a client can poll them. The
 * service calls the On...Complete methods, and each one stores its result and raises the matching
 * completion flag. The client then reads those flags and results through the public properties.
 * ServerClosing passes shutdown on to the delegate given at construction. OnMachineSaved sends a
 * save notice for the active native machine and clears its modified state. The IOF dirty and
 * editing flags, the simulation options, the output path and the post status are plain storage
 * that only their setters change.
 */
using ServiceClient.ApplicationService;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


/// <summary>
/// Nothing here resets a completion flag to false. A caller that reuses an instance for a second
/// request must first clear the flag through its setter, or it will see the earlier completion.
/// </summary>
public class ApplicationCallback : ServiceClient.ApplicationService.IApplicationCallback, IDisposable
	{
		/// <summary>
		/// The delegate may be null, and then ServerClosing only calls KeepAlive. postComplete
		/// starts at PostIncomplete and every bool starts false.
		/// </summary>
		public ApplicationCallback(Action shutdownApplicationClient)
		{
			this.m_ShutdownApplicationClient = shutdownApplicationClient;
			this.postComplete = PostCompleteType.PostIncomplete;
		}

		public PostCompleteType PostCompleteStatus
		{
			get
			{
				return this.postComplete;
			}
			set
			{
				this.postComplete = value;
			}
		}

		public string OutputFilePath
		{
			get
			{
				return this.outputFilePath;
			}
			set
			{
				this.outputFilePath = value;
			}
		}

		public bool IsOpenMachineComplete
		{
			// U1 marshals each of these bools as a single byte across the interop boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isOpenMachineComplete;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isOpenMachineComplete = value;
			}
		}

		public OpenedMachineInfo OpenMachineResult
		{
			get
			{
				return this.openMachineResult;
			}
			set
			{
				this.openMachineResult = value;
			}
		}

		public bool IsUpdateMachineComplete
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isUpdateMachineComplete;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isUpdateMachineComplete = value;
			}
		}

		public bool UpdateMachineResult
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.updateMachineResult;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.updateMachineResult = value;
			}
		}

		public bool IsSaveMachineComplete
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isSaveMachineComplete;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isSaveMachineComplete = value;
			}
		}

		public bool SaveMachineResult
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.saveMachineResult;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.saveMachineResult = value;
			}
		}

		public bool IsOpenIOFComplete
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isOpenIOFComplete;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isOpenIOFComplete = value;
			}
		}

		public bool IsIOFOpen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isIOFOpen;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isIOFOpen = value;
			}
		}

		public bool IsIOFDirty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isIOFDirty;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isIOFDirty = value;
			}
		}

		public bool IsIOFEditingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isIOFEditingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isIOFEditingEnabled = value;
			}
		}

		public bool LaunchingSimulation
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.launchingSimulation;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.launchingSimulation = value;
			}
		}

		public bool RunFT
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.runFT;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.runFT = value;
			}
		}

		public bool RunSimulationInSilentMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.runSimulationInSilentMode;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.runSimulationInSilentMode = value;
			}
		}

		public int SimulationParam
		{
			get
			{
				return this.simulationParam;
			}
			set
			{
				this.simulationParam = value;
			}
		}

		public bool IsPostErrorFileProduced
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.isPostErrorFileProduced;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.isPostErrorFileProduced = value;
			}
		}

		public virtual void ServerClosing()
		{
			if (this.m_ShutdownApplicationClient != null)
			{
				this.m_ShutdownApplicationClient();
			}
			// Keeps this instance reachable until the delegate has returned.
			GC.KeepAlive(this);
		}

		public virtual void OnOpenMachineComplete(OpenedMachineInfo result)
		{
			this.isOpenMachineComplete = true;
			this.openMachineResult = result;
		}

		public virtual void OnUpdateMachineComplete([MarshalAs(UnmanagedType.U1)] bool result)
		{
			// The result is stored before the flag, so a poller that sees IsUpdateMachineComplete
			// true also sees the matching result. OnSaveMachineComplete keeps the same order.
			this.updateMachineResult = result;
			this.isUpdateMachineComplete = true;
		}

		public virtual void OnSaveMachineComplete([MarshalAs(UnmanagedType.U1)] bool result)
		{
			this.saveMachineResult = result;
			this.isSaveMachineComplete = true;
		}

		public virtual unsafe void OnMachineSaved()
		{
			// If there is no active machine, this method does nothing.
			CCNCMachine* ptr = Module1.OMgetActiveMachine();
			if (ptr != null)
			{
				// The notice goes out before the dirty and offsets-changed flags are cleared. Both
				// flags end up false whatever they held before.
				Module1.OfflineMachineCommandCallbackSendCommandMsg(Module1.MachineCallbackGetType(ptr));
				Module1.MachineSetIsDirty(ptr, false);
				Module1.MachineSetNoOffsetsChanged(ptr, false);
			}
			GC.KeepAlive(this);
		}

		public virtual void OnOpenIOFComplete([MarshalAs(UnmanagedType.U1)] bool result)
		{
			// IsIOFOpen takes the service's result directly, so a failed open leaves it false even
			// though IsOpenIOFComplete becomes true.
			this.isIOFOpen = result;
			this.isOpenIOFComplete = true;
		}

		/// <summary>
		/// Empty, so heartbeat calls from the service are accepted and ignored.
		/// </summary>
		public virtual void RunHeartbeat()
		{
		}

		/// <summary>
		/// Holds no resources here, so disposing only suppresses finalization. Overrides can
		/// release their own state.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private PostCompleteType postComplete;

		private Action m_ShutdownApplicationClient;

		private string outputFilePath;

		private bool isOpenMachineComplete;

		private OpenedMachineInfo openMachineResult;

		private bool isUpdateMachineComplete;

		private bool updateMachineResult;

		private bool isSaveMachineComplete;

		private bool saveMachineResult;

		private bool isOpenIOFComplete;

		private bool isIOFOpen;

		private bool isIOFDirty;

		private bool isIOFEditingEnabled;

		private bool launchingSimulation;

		private bool runFT;

		private bool runSimulationInSilentMode;

		private int simulationParam;

		private bool isPostErrorFileProduced;
	}
