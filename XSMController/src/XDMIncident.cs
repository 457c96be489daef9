using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.GALDELOR.RemoteDeviceManagement.Incident;
namespace XSMController
{
	/// <summary>
	/// Wraps one service incident of an asset and reads every detail straight from the underlying
	/// incident data, so the properties always show the state the wrapper was built with.
	/// </summary>
	[Serializable]
	public class XDMIncident
	{
		public enum eAssetOperability
		{
			FullyOperable,
			PartiallyOperable,
			Down,
		}
		internal XDMAsset _parentAsset;
		private IncidentData _xsmIncident;

		public string Summary { get { return _xsmIncident.Summary; } }
		public string Description { get { return _xsmIncident.Description; } }
		public string Number { get { return _xsmIncident.Number; } }
		public DateTime DateOccured { get { return _xsmIncident.DateOccurred; } }
		public IncidentStatusTypes Status { get { return _xsmIncident.Status; } }
		public bool CancellationRequested { get { return _xsmIncident.CancellationRequested; } }
		public string Customer { get { return _xsmIncident.Customer; } }
		public string CustomerRequestedServiceID { get { return _xsmIncident.CustomerRequestedServiceID; } }
		public string Dispatcher { get { return _xsmIncident.Dispatcher; } }
		public string Agent { get { return _xsmIncident.Agent; } }
        public string StringOpenNew
        {
            get { return _openNew; }
            set { _openNew = value; }
        }
        public string StringClosed
        {
            get { return _closed; }
            set { _closed = value; }
        }
        public string StringInProgress
        {
            get { return _inProgress; }
            set { _inProgress = value; }
        }
        public string StringCancelled
        {
            get { return _cancelled; }
            set { _cancelled = value; }
        }

        public string StringOnHold
        {
            get { return _onHold; }
            set { _onHold = value; }
        }
		/// <summary>
		/// Set from the incident at construction and not changed by AddActivity.
		/// </summary>
		public eAssetOperability Operability;
        private string _openNew = "";
        private string _closed = "";
        private string _inProgress = "";
        private string _cancelled = "";
        private string _onHold = "";
		private Dictionary<string, ServiceStatusData> _xsmServiceStatuses;

		private XDMIncident() { }

		public XDMIncident(IncidentData xsmIncident, XDMAsset xdmAsset)
		{
			_xsmIncident = xsmIncident;
			// The parent asset must be set before UpdateServiceStatuses, which reaches the
			// connection through it and reads Number from the incident data.
			_parentAsset = xdmAsset;
			this.Operability = ConvertOperability(xsmIncident.DeviceOperability);
			UpdateServiceStatuses();

		}

		/// <summary>
		/// A null or unrecognised operability maps to FullyOperable.
		/// </summary>
		private eAssetOperability ConvertOperability(DeviceOperabilityTypes? operability)
		{
			switch (operability)
			{
				case DeviceOperabilityTypes.PartiallyOperable: return eAssetOperability.PartiallyOperable;
				case DeviceOperabilityTypes.Down: return eAssetOperability.Down;
			}
			return eAssetOperability.FullyOperable;
		}

		/// <summary>
		/// Never returns null; anything other than PartiallyOperable or Down is sent as
		/// FullyOperable.
		/// </summary>
		private DeviceOperabilityTypes? ConvertOperability(eAssetOperability operability)
		{
			switch (operability)
			{
				case eAssetOperability.PartiallyOperable: return DeviceOperabilityTypes.PartiallyOperable;
				case eAssetOperability.Down: return DeviceOperabilityTypes.Down;
			}
			return DeviceOperabilityTypes.FullyOperable;
		}

		/// <summary>
		/// Gets the avaialble service statuses from the XSM and builds up the dictionary
		/// </summary>
		private void UpdateServiceStatuses()
		{
			IncidentGetAvailableStatuses request = new IncidentGetAvailableStatuses();
			request.IncidentNumber = this.Number;
			IncidentGetServiceStatusesReturn statuses = _parentAsset._connection.XSMGetStatuses(request);
			// A failed status request is reported through Utils.StateError.
			if (statuses.Success == false) Utils.StateError();
			_xsmServiceStatuses = new Dictionary<string, ServiceStatusData>();
			foreach (var s in statuses.Statuses)
			{
				// Status names are the keys, so a duplicate name from the connection makes Add
				// throw.
				_xsmServiceStatuses.Add(s.Name, s);
			}
		}

		/// <summary>
		/// Create and add a new activity with the given parameters
		/// </summary>
		/// <param name="status">Status</param>
		/// <param name="description">Description</param>
		/// <param name="operability">Operability</param>
		public void AddActivity(string status, string description, eAssetOperability operability)
		{
			// An unknown status name makes the indexer throw before the null check runs. The
			// status must be the service status name, not a replaced display label from
			// GetServicesStatusList.
			if (_xsmServiceStatuses[status] == null) Utils.StateError();
			IncidentAddActivity activity = new IncidentAddActivity();
			activity.IncidentNumber = this.Number;
			activity.StatusID = _xsmServiceStatuses[status].StatusID;
			activity.Description = description;
			activity.DeviceOperability = ConvertOperability(operability);
			activity.UserID = _parentAsset._connection.XSMUserId;
			var result = _parentAsset._connection.XSMNewActivity(activity);
			// A rejected activity throws, and the statuses are then not reloaded.
			if (result.Success == false)
				throw ConnectionException.CreateException(ConnectionException.ErrorType.ErrorSubmitActivity);
			// The available statuses are reloaded after each successful activity so later calls
			// use the incident's current set.
			this.UpdateServiceStatuses();
		}
		/// <summary>
		/// Cancels the incident
		/// </summary>
		/// <param name="reason">Reason</param>
		public void CancelIncident(string reason)
		{
			IncidentCancel cancellation = new IncidentCancel();
			cancellation.IncidentNumber = this.Number;
			cancellation.Reason = reason;
			cancellation.UserID = _parentAsset._connection.XSMUserId;
			// A rejected cancellation throws; no local state is changed either way.
			if (_parentAsset._connection.XSMCancel(cancellation).Success == false)
				throw ConnectionException.CreateException(ConnectionException.ErrorType.ErrorCancelIncident);
		}
		/// <summary>
		/// Get the set of statuses avaliable from the SDI incident
		/// </summary>
		public List<string> GetServicesStatusList()
		{
			List<string> stateList = new List<string>();
			foreach (var s in _xsmServiceStatuses.Values)
			{
                // Known status names are replaced by the label set through the matching String
                // property; any other name passes through unchanged. The labels default to empty
                // strings, so set them before calling this.
                if (s.Name == "Open New")
                {
                    stateList.Add(_openNew);
                }
                else if (s.Name == "Closed")
                {
                    stateList.Add(_closed);
                }
                else if (s.Name == "In Progress")
                {
                    stateList.Add(_inProgress);
                }
                else if (s.Name == "On Hold")
                {
                    stateList.Add(_onHold);
                }
                else if (s.Name == "Cancelled")
                {
                    stateList.Add(_cancelled);
                }
                else
                {
                    stateList.Add(s.Name);
                }
			}
			return stateList;
		}
    }
}
