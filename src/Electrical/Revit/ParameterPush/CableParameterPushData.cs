/*
 * Defines serializable cable parameter push settings as a ConfigurationDataBase subclass,
 * supplying a fixed Revit storage schema GUID, field name, default file name, default data and
 * settings store through overrides, plus plain settable options.
 */
using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.ParameterPush;

[Serializable]
[EditorBrowsable(EditorBrowsableState.Never)]
public class CableParameterPushData : ConfigurationDataBase
{
	/// <summary>
	/// A new Guid is parsed from the same fixed string on each access, so every read yields an
	/// equal value.
	/// </summary>
	internal override Guid RevitStorageSchemaGuid => new Guid("86335862-5917-46d5-9eda-4b308642e7f6");

	internal override string RevitFieldName => "www_allebex_com_cableparameterpushdata_xml";

	internal override IDialogSettings CreateConfigurationStore()
	{
		return InstanceHolder37.GetInstance();
	}

	internal override string DefaultConfigurationFileName => "Default Cable ParameterPushData.xml";

	/// <summary>
	/// The default content comes from ConfigurationData.CableParameterPushData, a member distinct
	/// from this class despite sharing its name.
	/// </summary>
	internal override string DefaultConfigurationData => alleBex.Electrical.Revit.ParameterPush.ConfigurationData.CableParameterPushData;

	public double CableDeviceMakeUpLength { get; set; }

	public double CableLoadCenterMakeUpLength { get; set; }

	public double CableMakeUpLengthRounding { get; set; }

	public bool AlwaysSetCableDeviceParameters { get; set; }

	public bool UseRevitCircuiting { get; set; }

	public string DeviceIdParameter { get; set; }

	public bool AutomaticallyPushRunInfo { get; set; }
}
