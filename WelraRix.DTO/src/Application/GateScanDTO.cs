/*
 * Plain property bag for one gate scan; with no constructor, every field starts at its default.
 */
namespace WelraRix.DTO.Application
{
	public class GateScanDTO : Public.BaseDTO
	{
		public string DeviceName { get; set; }
		public string ScanData { get; set; }

		public int Pk_ItemUsage { get; set; }

		public string Message { get; set; }


		public bool ToggleGateOpenClosed { get; set; }

		public int ScanErrorE { get; set; }
	}
}
