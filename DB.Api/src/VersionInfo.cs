using System;
using System.Runtime.InteropServices;

using DB.Api.Contracts;
using DB.Api.Utility;

namespace DB.Api
{
	[ComVisible(true)]
	[ComSourceInterfaces(typeof(IVersionInfo))]
	[Guid("6BC92EC7-F151-4C4C-B9BA-70EF0BA754DB")]
	[ProgId("DB.Api.VersionInfo")]
	[ClassInterface(ClassInterfaceType.None)]
	public class VersionInfo : IVersionInfo
	{
		private string m_label;

		public int Product { get; set; }

		public int Major { get; set; }

		public int Minor { get; set; }

		public int Patch { get; set; }

		public string Label
		{
			get { return m_label; }
			// The value is passed to Param.ThrowIfNull before it is stored. The constructor also
			// goes through this setter, with string.Empty.
			set
			{
				Param.ThrowIfNull(value);
				m_label = value;
			}
		}

		public VersionInfo()
		{
			Product = 0; Major = 0; Minor = 0; Patch = 0; Label = string.Empty;
		}
	}
}
