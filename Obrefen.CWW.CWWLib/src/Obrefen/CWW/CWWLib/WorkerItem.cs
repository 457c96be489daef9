namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data Structure that will hold the worker thread job.
	/// </summary>
	public class WorkerItem
	{
		/// <summary>
		/// Identifies one task among those run so it can be tracked.
		/// </summary>
		private int taskID; // Unique Id to keep track of tasks executed.
		private string assemblyName;
		private string className;
		private string fullyQualifiedClassName;
		private string methodName;
		private object[] paramList;
		private object targetObj;

		public WorkerItem() {

		}
		public int TaskID {
			get {
				return this.taskID;
			}
			set {
				this.taskID = value;
			}
		}
		public string AssemblyName {
			get {
				return this.assemblyName;
			}
			set {
				this.assemblyName = value;
			}
		}
		public string ClassName {
			get {
				return this.className;
			}
			set {
				this.className = value;
			}
		}
		public string FullyQualifiedClassName {
			get {
				return this.fullyQualifiedClassName;
			}
			set {
				this.fullyQualifiedClassName = value;
			}
		}
		public string MethodName {
			get {
				return this.methodName;
			}
			set {
				this.methodName = value;
			}
		}
		public object[] ParamList {
			get {
				return this.paramList;
			}
			set {
				this.paramList = value;
			}
		}
		public object TargetObj {
			get {
				return this.targetObj;
			}
			set {
				this.targetObj = value;
			}
		}
	}
}
