/*
 * Runs a job on a background thread while a modal ProgressDialog shows its log text and progress
 * ratio and offers cancel. The constructor does all the work: it stores the job and options,
 * creates the dialog, starts the thread and blocks in ShowDialog until the dialog closes. It then
 * tears down thread and dialog and shows any exception the job threw, unless it was canceled. The
 * job and the dialog callbacks share one ProgressProcArgs: the job reports through it, the dialog
 * reads ratio and log through events and sets IsCanceled through the cancel event.
 */
using System;
using System.Linq;
using System.Threading;
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore
{
	public class ProgressProcess: IDisposable
	{
		/// <summary>
		/// Number of one-millisecond sleeps a forced cancel waits for the job thread to clear
		/// procThread before it is aborted.
		/// </summary>
		const int FORCE_CANCEL_TIME = 100;
		
		/// <summary>
		/// State shared by the job thread and the dialog callbacks; the cancel flag and the ratio
		/// each have their own lock, while the log text is a volatile field read and written
		/// without a lock.
		/// </summary>
		private class ProgressProcArgs:IProgressProcArg
		{
			public ProgressProcArgs(object args)
			{
				this.args = args;
			}
			
			volatile bool isCanceled = false;
			public virtual bool IsCanceled {
				get {
					bool lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(this.iscancelLock, ref lockTaken);
						return this.isCanceled;
					}
					finally
					{
						if (lockTaken) System.Threading.Monitor.Exit(this.iscancelLock);
					}
				}
				set {
					bool lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(this.iscancelLock, ref lockTaken);
						this.isCanceled = value;
					}
					finally
					{
						if (lockTaken) System.Threading.Monitor.Exit(this.iscancelLock);
					}
				}
			}
			
			private object iscancelLock = new object();

			private object progressLock = new object();
			volatile float progressRatio = 0;
			public virtual float ProgressRatio 
			{
				get {
					bool lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(this.progressLock, ref lockTaken);
						return this.progressRatio;
					}
					finally
					{
						if (lockTaken) System.Threading.Monitor.Exit(this.progressLock);
					}
				}
				set {
					bool lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(this.progressLock, ref lockTaken);
						this.progressRatio = value;
					}
					finally
					{
						if (lockTaken) System.Threading.Monitor.Exit(this.progressLock);
					}
				}
			}
			
			object args;
			public object Args {
				get { return this.args; }
			}
			
			volatile string logText;
			public string LogText {
				get { return this.logText; }
			}
			
			/// <summary>
			/// Only the latest text is kept; each call replaces the previous one, so the dialog
			/// shows whatever was written last when it asks.
			/// </summary>
			public void PrintLog(string log)
			{
				this.logText = log;
			}
		}
		
		public ProgressProcess(object args, string title, 
		                       Action<IProgressProcArg> procAction) : this(args, title, false, false, procAction)
		{
		}
				
		/// <summary>
		/// Guards the outer log field and the two dialog read callbacks.
		/// </summary>
		object thislock = new object();
		volatile string title = string.Empty;
		public string Title {
			get { return this.title; }
			set { this.title = value; }
		}
		
		protected volatile bool isVisibleCancelButton = true;
		public virtual bool IsVisibleCancelButton {
			get { return this.isVisibleCancelButton; }
			set { this.isVisibleCancelButton = value; }
		}

		protected volatile bool isVisibleProgressBar = true;
		public virtual bool IsVisibleProgressBar {
			get { return this.isVisibleProgressBar; }
			set { this.isVisibleProgressBar = value; }
		}
		
		public ProgressProcess(object args, string title, bool isVisibleCancelButton, bool isVisibleProgressBar,
		                       Action<IProgressProcArg> procAction)
		{
			this.procArg = new ProgressProcArgs(args);
			if(this.hasLunched == false){
				this.hasLunched = true;
				this.Initialize(procAction, args, title, isVisibleCancelButton, isVisibleProgressBar);
				// Blocks until the dialog closes. Destroy then runs whether the job finished or
				// was canceled, and a job that threw is reported.
				this.ShowDialog();
				this.Destroy();
				if(this.procException != null){
					System.Windows.Forms.MessageBox.Show(this.procException.Message, this.title);
				}
			}else{
				if(procAction != null){
					procAction(this.procArg);
				}
			}
		}
		
		protected void Initialize(Action<IProgressProcArg> procAction, object args, string title,
		                          bool isVisibleCancelButton, bool isVisibleProgressBar)
		{
			this.procAction = procAction;
			this.title = title;
			this.IsVisibleCancelButton = isVisibleCancelButton;
			this.IsVisibleProgressBar = isVisibleProgressBar;
			this.PrintLog(string.Empty);
		}
		
		/// <summary>
		/// Aborts the job thread if it is still set, then closes and disposes the dialog while
		/// holding a lock on the dialog object, the same lock the job thread takes around Finish,
		/// so closing and finishing do not overlap.
		/// </summary>
		void Destroy()
		{
			if(this.procThread != null){
				try{
					this.procThread.Abort();
					Thread.Sleep(1);	// Abort処理を完了させる
				}catch{
				}
				this.procThread = null;
			}
			if(this.ProgressDialog != null){
				ProgressDialog dialog = this.ProgressDialog;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(dialog, ref lockTaken);
					this.ProgressDialog.Close();
					this.ProgressDialog.Dispose();
					this.ProgressDialog = null;
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(dialog);
				}
			}
			this.hasLunched = false;
		}
		
		/// <summary>
		/// Creates the dialog once and wires its three callbacks before the thread starts, so the
		/// job's first report can be read. If the job has already finished and cleared procThread
		/// by the time the thread is started, the dialog is never shown.
		/// </summary>
		void ShowDialog()
		{
			if(this.ProgressDialog == null){
				this.ProgressDialog = new ProgressDialog(this, this.Title);
				this.ProgressDialog.IsVisibleCancelButton = this.IsVisibleCancelButton;
				this.ProgressDialog.IsVisibleProgressBar = this.IsVisibleProgressBar;
				this.ProgressDialog.UpdateLogEvent += ProgressDialog_OnLogEvent;
				this.ProgressDialog.CancelCloseEvent += ProgressDialog_CancelEvent;
				this.ProgressDialog.UpdateProgressRatioEvent += ProgressDialog_OnProgressRatioEvent;
			}
			
			this.StartProcThread();
			if(this.IsDoneProcess() == false){
				if(this.ProgressDialog != null){
					this.ProgressDialog.ShowDialog();
				}
			}
		}
		
		void StartProcThread()
		{
			if(this.procThread == null){
				// A background thread does not keep the process alive if the application exits
				// while the job runs.
				this.procThread = new Thread(this.procThread_Main);
				this.procThread.Name = "BISHAMON PROGRESS";				
				this.procThread.IsBackground = true;
				this.procThread.Start();
			}
		}
		
		Thread procThread;		
		
		volatile ProgressDialog ProgressDialog;
		
		IProgressProcArg procArg;

		volatile bool hasLunched;

		volatile Exception procException;
		
		protected Action<IProgressProcArg> procAction;
		
		/// <summary>
		/// The job thread clears procThread in its finally block and the cancel handler clears it
		/// too, so null means the job is over or has been given up.
		/// </summary>
		internal bool IsDoneProcess()
		{
			return this.procThread == null;
		}
		
		/// <summary>
		/// Clearing procThread first marks the job done for ShowDialog and for the forced-cancel
		/// wait. Unless canceled, the thread then spins until the dialog reports HasShown or
		/// Destroy has cleared it, and calls Finish under the dialog lock, so Finish is not called
		/// on a dialog not yet shown.
		/// </summary>
		void procThread_Main()
		{
			try{
				this.procAction(this.procArg);
				Thread.Sleep(1);	// 少し待ちを入れてみる
			}catch(Exception ex){
				// A canceled job, aborted or not, is not reported as a failure.
				if(this.procArg.IsCanceled == false){
					this.procException = ex;
				}
				string msg = ex.Message;
				for(Exception e = ex; e != null; e = e.InnerException){
					// DO NOTHING
				}
			}finally{
				this.procThread = null;
				if(this.procArg.IsCanceled == false){
					do{
						Thread.Sleep(1);	// OKボタンが押せるようになるまで待つ
					}while(this.ProgressDialog != null && this.ProgressDialog.HasShown == false);
					if(this.ProgressDialog != null){
						ProgressDialog dialog = this.ProgressDialog;
						bool lockTaken = false;
						try
						{
							System.Threading.Monitor.Enter(dialog, ref lockTaken);
							this.ProgressDialog.Finish();
						}
						finally
						{
							if (lockTaken) System.Threading.Monitor.Exit(dialog);
						}
					}
					
				}
			}
		}
		
		public void PrintLog(string log)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this.thislock, ref lockTaken);
				this.log = log;
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this.thislock);
			}
		}
		
		volatile string log = string.Empty;		
		/// <summary>
		/// Dialog callback that returns the text the job last set on procArg.
		/// </summary>
		string ProgressDialog_OnLogEvent(object sender)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this.thislock, ref lockTaken);
				return this.procArg.LogText; 
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this.thislock);
			}
		}
		/// <summary>
		/// Dialog callback that returns the ratio the job last set on procArg.
		/// </summary>
		float ProgressDialog_OnProgressRatioEvent(object sender)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this.thislock, ref lockTaken);
				return this.procArg.ProgressRatio; 
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this.thislock);
			}
		}
		
		/// <summary>
		/// Sets the cancel flag the job can read through IsCanceled. A normal cancel waits with
		/// Join for the job thread to end; a forced one gives it up to FORCE_CANCEL_TIME short
		/// sleeps to finish by itself and then aborts it. Either way procThread ends as null, so
		/// IsDoneProcess reports done.
		/// </summary>
		void ProgressDialog_CancelEvent(bool isForce)
		{
			this.procArg.IsCanceled = true;
			if((this.procThread != null) && (this.procThread.IsAlive == true)){
				if(isForce == false){
					this.procThread.Join();
				}else{
					for(int i = 0; (i < FORCE_CANCEL_TIME) 
					                                    && (this.procThread != null); i++){
						Thread.Sleep(1);
					}
					if(this.procThread != null){
						this.procThread.Abort();
					}
				}
			}
			this.procThread = null;
		}
		
		#region IDisposable implementation
		/// <summary>
		/// Same teardown as after the dialog closes; a second call finds thread and dialog already
		/// null and only resets hasLunched.
		/// </summary>
		public void Dispose()
		{
			this.Destroy();
		}
		#endregion
	}
}
