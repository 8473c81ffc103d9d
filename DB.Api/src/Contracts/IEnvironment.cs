/*
 * Declares a COM-visible IDispatch contract for an environment that is initialised with a Sketch
 * module, a version and three folder paths, and later disposed.
 */
using System;
using System.Runtime.InteropServices;

using SKETCHLib;

namespace DB.Api.Contracts
{
	[ComVisible(true)]
	[Guid("2E291510-CE2F-4258-A94B-14D4D2261A13")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEnvironment
	{
		bool Initialise(Sketch skModule, VersionInfo dbVersion, string pluginsFolder, string scriptsFolder, string energyPlusFolder);

		void Dispose();
	}
}
