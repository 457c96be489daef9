using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// What every entity of the discovery database offers to the data layer: its state, its
	/// tracking key, its table and its validation.
	/// </summary>
	public interface IEntity
	{
		object Tag { get; set; }
		string EntityTrackingKey { get; set; }
		string EntityTableName { get; }
		string[] TableColumns { get; }
		EntityState EntityState { get; set; }
		bool IsDirty { get; }
		bool IsNew { get; set; }
		bool IsDeleted { get; }
		bool IsValid { get; }
		string Error { get; }
		bool IsEntityTracked { get; set; }
		bool SuppressEntityEvents { get; set; }
		object ParentCollection { get; set; }
		Validation.BrokenRulesList BrokenRulesList { get; }
		void AcceptChanges();
		void CancelChanges();
		void MarkToDelete();
		void RemoveEntityState();
		void Validate();
		event PropertyChangedEventHandler PropertyChanged;
	}
}
