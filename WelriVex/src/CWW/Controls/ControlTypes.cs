/*
 * Enumerations and one interface that describe configuration controls: input kind, character and
 * numeric validation, layout, page mode and Yes/No wording. Values are plain integers, so they can
 * travel by name or number.
 */
using System;

namespace Obrefen.CWW.Controls
{
	public enum CharacterSetValidationType
	{
		None = 0,
		Latin1 = 1,
		Ascii = 2,
	}

	public enum ControlType
	{
		DropDownList = 0,
		YesNoDropDownList = 1,
		UnitOfMeasure = 2,
		TextBox = 3,
		NumericTextBox = 4,
		Password = 5,
		CustomControl = 6,
	}

	public enum EnumTextType
	{
		AlphaNumeric = 0,
		Numeric = 1,
	}

	/// <summary>
	/// Only DisplayModeLabelClientID is read-only; the host page assigns the other three settings.
	/// </summary>
	public interface ICWWDisplayModeControl
	{
		bool IsDisplayMode { get; set; }

		Obrefen.Gardetra.WidgetsServerControls.LabelType LabelType { get; set; }

		string EmptyValue { get; set; }

		string DisplayModeLabelClientID { get; }
	}

	public enum Layout
	{
		Horizontal = 0,
		Vertical = 1,
	}

	/// <summary>
	/// Numbering starts at 1, so the default 0 is not a named mode. PrinterEdit shares 2 with
	/// DeviceEdit, so parsing either name gives the same value.
	/// </summary>
	public enum ModeType
	{
		DeviceProperties = 1,
		DeviceEdit = 2,
		ConfigSetEdit = 3,
		// the modes of the custom properties control (wizard, new config set, property page)
		Wizard = 4,
		ConfigSetAdd = 5,
		PropPage = 6,
		// the name the EIP controls pass in the ModeType query value for editing a printer
		PrinterEdit = DeviceEdit,
		// the printer info control's modes for a new printer and for quick setup (names from the web pages; numbers not among the files)
		DeviceNew = 7,
		QuickSetup = 8,
	}

	public enum NumericMode
	{
		Default = 0,
		Decimal = 1,
	}

	public enum ShowDisplayType
	{
		All = 0,
		Device = 1,
		DeviceEdit = 2,
		DeviceReadOnly = 3,
		Configset = 4,
	}

	public enum YesNoType
	{
		YesNo = 1,
		EnableDisable = 2,
		OnOff = 3,
		NotRequiredOrRequired = 4,
	}
}
