/*
 * Checks how the Environment starts and its application-wide state: the versions and folders given
 * to Initialise, refusal of missing arguments, view, mode and command settings, command lookup by
 * name, the boolean block type codes, folder settings, image saving, and the host's error and
 * warning lists. Each test fills a Sketch, then starts through Host.Start (module version 9,
 * folders "plugins", "scripts" and "energyplus/") or calls Initialise directly. It reads the
 * result through the Environment or through the call strings the Sketch records.
 */
using System;
using System.IO;
using System.Linq;
using DB.Api;
using DB.Api.Exceptions;
using SKETCHLib;
using Xunit;
using Environment = DB.Api.Environment;

namespace Tests.Api
{
    public class StartTests
    {
        [Fact]
        public void StartsWithTheHostsModuleVersionAndFolders()
        {
            var sketch = new Sketch { ActiveProject = true };
            var environment = Host.Start(sketch);

            // SyraTixVersion is the version passed to Initialise, while the API's own version is
            // 1.
            Assert.Equal(9, environment.SyraTixVersion.Major);
            Assert.Equal(1, environment.ApiVersion.Major);
            Assert.Equal("plugins", environment.PluginsFolder);
            Assert.Equal("scripts", environment.ScriptsFolder);
            // The EnergyPlus paths are the folder string with the file name appended, so the
            // trailing slash in "energyplus/" is what gives "energyplus/in.idf".
            Assert.Equal("energyplus/in.idf", environment.EnergyPlusInputIdfPath);
            Assert.Equal("energyplus/Energy+.idd", environment.EnergyPlusInputIddPath);
            Assert.True(environment.IsActiveProject);

            // Disposing does not clear the project state; a new start over the same Sketch still
            // sees an active project.
            environment.Dispose();
            Assert.True(Host.Start(sketch).IsActiveProject);
        }

        [Fact]
        public void InitialiseRefusesAMissingModuleVersionOrFolder()
        {
            var version = new VersionInfo();
            // Each call leaves out one input: no Sketch, no version, an empty plugins folder, an
            // empty EnergyPlus folder. Each returns false rather than throwing.
            Assert.False(new Environment().Initialise(null, version, "p", "s", "e"));
            Assert.False(new Environment().Initialise(new Sketch(), null, "p", "s", "e"));
            Assert.False(new Environment().Initialise(new Sketch(), version, "", "s", "e"));
            Assert.False(new Environment().Initialise(new Sketch(), version, "p", "s", ""));
        }

        [Fact]
        public void AppliesApplicationStateAndCommands()
        {
            // DecompositionLevel code 2 reads as BuildingObject. The two measure lines are removed
            // below, while the three construction lines stay.
            var sketch = new Sketch { ConstructionLines = 3, MeasureLines = 2, DecompositionLevel = 2 };
            // ORBITVIEW is registered in the host's Commands dictionary, so making it current
            // succeeds.
            sketch.Commands["ORBITVIEW"] = new SketchDCommand();
            var environment = Host.Start(sketch);

            environment.ApplicationMode = ApplicationMode.Cfd;
            environment.View = ViewType.Visualisation;
            environment.CurrentCommand = Command.OrbitView;
            environment.ActivateProtractor(true);
            environment.RemoveAllMeasureLines();
            environment.UndoOperation();

            Assert.Equal(ApplicationMode.Cfd, environment.ApplicationMode);
            Assert.Equal(ViewType.Visualisation, environment.ViewType);
            Assert.Same(Command.OrbitView, environment.CurrentCommand);
            Assert.True(environment.IsProtractorActive);
            Assert.Equal(DecompositionLevel.BuildingObject, environment.DecompositionLevel);
            Assert.Equal(3, environment.ConstructionLinesCount);
            Assert.Equal(0, environment.MeasureLinesCount);
            Assert.True(environment.BeginEditMode());
            Assert.True(environment.ResetCommand());
            // ResetCommand returns the current command to SelectItem.
            Assert.Same(Command.SelectItem, environment.CurrentCommand);
            Assert.True(environment.SetSystemColour(ColouredObject.Highlight, 255, 0, 0));
            Assert.Contains("UndoOperation()", sketch.Calls);
            // Highlight reaches the host as colour code 2, followed by the red, green and blue
            // values.
            Assert.Contains("SetSystemColour(2,255,0,0)", sketch.Calls);
        }

        [Fact]
        public void CommandsAreKnownByNameAndTheHostMayRefuseThem()
        {
            // Commands are single instances looked up by their upper-case host name, and ToString
            // gives the name back.
            Assert.Same(Command.ZoomView, Command.FromString("ZOOMVIEW"));
            Assert.Equal("ZOOMVIEW", Command.ZoomView.ToString());
            // An unknown name throws SyraTixException.
            Assert.Throws<SyraTixException>(() => Command.FromString("NOSUCHCOMMAND"));

            var sketch = new Sketch();
            // PANVIEW is registered but disabled, and ZOOMVIEW is not registered; setting either
            // is refused with EnvironmentException.
            sketch.Commands["PANVIEW"] = new SketchDCommand { enabled = 0 };
            var environment = Host.Start(sketch);
            Assert.Throws<EnvironmentException>(() => environment.CurrentCommand = Command.PanView);
            Assert.Throws<EnvironmentException>(() => environment.CurrentCommand = Command.ZoomView);

            // GetCommandObject returns null for unregistered commands. Enabling PANVIEW through it
            // lets the command be set, and the host's Command string then holds its name.
            var pan = environment.GetCommandObject(Command.PanView);
            Assert.False(pan.IsEnabled);
            pan.IsEnabled = true;
            pan.IsActive = true;
            Assert.True(pan.IsActive);
            environment.CurrentCommand = Command.PanView;
            Assert.Equal("PANVIEW", sketch.Command);
            Assert.Null(environment.GetCommandObject(Command.ZoomView));
        }

        [Fact]
        public void BooleanBlockTypeMapsTheHostsCodes()
        {
            var sketch = new Sketch();
            var environment = Host.Start(sketch);
            var expected = new[]
            {
                BooleanBlockType.BuildingBlock, BooleanBlockType.ComponentBlock, BooleanBlockType.OutlineBlock,
                BooleanBlockType.BuildingAndOutlineBlock, BooleanBlockType.ComponentAndOutlineBlock
            };
            // Codes 0 to 4 map in the order of the array. Code 5 has no member and throws exactly
            // System.Exception.
            for (int code = 0; code < expected.Length; code++)
            {
                sketch.BooleanBlockType = code;
                Assert.Equal(expected[code], environment.BooleanBlockType);
            }
            sketch.BooleanBlockType = 5;
            Assert.Throws<Exception>(() => environment.BooleanBlockType);
        }

        [Fact]
        public void FolderSettingsNeedAnExistingFolder()
        {
            var sketch = new Sketch();
            var environment = Host.Start(sketch);
            // A fresh GUID under the temp folder names a folder that does not exist.
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            // Both folder setters refuse a missing folder with DirectoryNotFoundException, while
            // an existing folder is forwarded to the host.
            Assert.Throws<DirectoryNotFoundException>(() => environment.LibraryFilePath = missing);
            Assert.Throws<DirectoryNotFoundException>(() => environment.TemporaryFilePath = missing);
            environment.TemporaryFilePath = Path.GetTempPath();
            Assert.Contains("SetTemporaryFilePath(" + Path.GetTempPath() + ")", sketch.Calls);
        }

        [Fact]
        public void SavingAnImageNeedsAnOpenProject()
        {
            var sketch = new Sketch();
            var environment = Host.Start(sketch);

            // Without an active project, saving returns false.
            Assert.False(environment.SaveImageToFile("view.bmp"));
            sketch.ActiveProject = true;
            Assert.True(environment.SaveImageToFile("view.bmp"));
        }

        [Fact]
        public void ReportsTheHostsErrorsAndWarnings()
        {
            var sketch = new Sketch();
            // ErrorInfoType 1 reads as ErrorCategory.FileName.
            sketch.Errors.Add(new SketchDError { ErrorCode = 12, ErrorInfo = "model.dsb", ErrorInfoType = 1, StringIndex = 4 });
            sketch.Warnings.Add(new SketchDWarning { WarningCode = 3, WarningInfo = "open manifold" });
            var environment = Host.Start(sketch);

            var error = environment.Errors.Single();
            Assert.Equal(12, error.Code);
            Assert.Equal("model.dsb", error.Info);
            Assert.Equal(ErrorCategory.FileName, error.Category);
            Assert.Equal(4, error.StringIndex);
            Assert.Equal("open manifold", environment.Warnings.Single().Info);
            Assert.Equal(3, environment.Warnings.Single().Code);
            // Indexing past the single error gives null.
            Assert.Null(environment.Errors[1]);
        }
    }
}
