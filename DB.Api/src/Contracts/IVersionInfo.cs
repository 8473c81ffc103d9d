/*
 * Declares the COM-visible IDispatch contract for a version record made of four integer parts and
 * a text label, each readable and writable.
 */
using System;
using System.Runtime.InteropServices;

namespace DB.Api.Contracts
{
	[ComVisible(true)]
	[Guid("165BEFEB-35B6-4C84-B56B-61F88067C306")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVersionInfo
	{
		int Product { get; set; }

		int Major { get; set; }

		int Minor { get; set; }

		int Patch { get; set; }

		string Label { get; set; }
	}
}
