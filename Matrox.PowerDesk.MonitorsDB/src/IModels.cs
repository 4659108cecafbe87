/*
 * Declares the per-manufacturer model catalogue and each model's settings: scalar monitor
 * properties plus limit sets, modes and named variables, each reached through its own container
 * interface.
 */
namespace Matrox.PowerDesk.MonitorsDB
{
	#region IModelInfo

	public interface IModelInfo
	{
		MonitorType MonitorType { get; set; }
		DigitalFormat DigitalFormat { get; set; }
		bool HideUnspecifiedModes { get; set; }
		bool GreyScaleMonitor { get; set; }
		bool DigitalInput { get; set; }
		System.Drawing.Point NativeAspectRatio { get; set; }
		System.Drawing.Size PhysicalSize { get; set; }
		System.Drawing.Size PreferedSize { get; set; }
		int PreferedRefreshRate { get; set; }
		byte[] EDID { get; set; }
		bool ForceEDIDReport { get; set; }
		int MaximumPixelClock { get; set; }
		/// <summary>
		/// ModelInfo returns these containers as wrappers over the model's stored lists, so changes
		/// made through them persist in the model.
		/// </summary>
		ILimitsArray LimitsArray { get; }
		IModeArray ModesArray { get; }
		IVariables Variables { get; }
		bool Copy(IModelInfo modelInfo);
	}

	#endregion

	#region IModels

	public interface IModels
	{
		string[] GetModelsName();
		bool Contains(string modelName);
		bool AddModel(string modelName);
		bool RenameModel(string originalName, string newName);
		void DeleteModel(string modelName);
		bool Copy(IModels models);
		IModelInfo GetModelInfo(string modelName);
	}

	#endregion
}
