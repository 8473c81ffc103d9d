/*
 * Drives the CFD and renderer wrappers that Host.Start builds over a Sketch. Values placed on the
 * Sketch, before or after Start, come back through wrapper properties. Wrapper actions appear in
 * sketch.Calls in call order as Name(args). The host answers -1 for done, which the wrappers turn
 * into true.
 */
using System.Collections.Generic;
using System.Linq;
using DB.Api;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class CfdTests
    {
        [Fact]
        public void RunsACfdCaseThroughTheHost()
        {
            var sketch = new Sketch { MeshCreated = true, BCFDKFileExtensions = "bcfdk,bcfd" };
            sketch.CFDStatus.SolutionCommenced = true;
            sketch.CFDLog.AddRange(new[] { "meshing", "iteration 1" });
            // The comma-separated extension string is expected back as an array split at the
            // commas, in the same order.
            var cfd = Host.Start(sketch).CfdOperations;

            Assert.True(cfd.SetProjectPath("case.bcfdk"));
            Assert.True(cfd.CreateNewProject());
            Assert.True(cfd.CreateMesh());
            Assert.True(cfd.StartSimulation());
            Assert.True(cfd.CalculateComfortData());
            cfd.StartLmaCalculation();
            Assert.True(cfd.IsMeshCreated);
            Assert.True(cfd.Status.HasSolutionCommenced);
            // Only SolutionCommenced was set on the host status, so the converged flag stays
            // false.
            Assert.False(cfd.Status.HasSolutionConverged);
            Assert.Equal(new[] { "meshing", "iteration 1" }, cfd.LogEntries);
            Assert.Equal(new[] { "bcfdk", "bcfd" }, cfd.BcdfkFileExtensions);
            Assert.Equal(new[] { "SetCFDProjectPath(case.bcfdk)", "NewCFDProject()", "StartCFDMesh()", "StartCFDRun()",
                                 "CalculateCFDComfortData()", "StartCFDLMACalc()" }, sketch.Calls);
        }

        [Fact]
        public void KeepsAceRegionsAsBoxes()
        {
            var sketch = Host.Model();
            // The zone box is given as the minimum corner (1,2,0) followed by the maximum corner
            // (5,4,3).
            sketch.Site.Buildings[0].PerimeterBlocks[0].Zones[0].BoundingBox = new double[] { 1, 2, 0, 5, 4, 3 };
            var environment = Host.Start(sketch);
            var cfd = environment.CfdOperations;
            var bounds = environment.Site.Buildings[0].BuildingBlocks[0].Zones[0].Bounds;

            Assert.True(cfd.AddAceRegion(bounds));
            // The host keeps a region as its minimum point plus extents: 5-1=4, 4-2=2 and 3-0=3,
            // giving 1,2,0,4,2,3, while the wrapper reads the maximum back as 5,4,3.
            Assert.Equal(new[] { 1.0, 2, 0, 4, 2, 3 }, sketch.ACERegions[0]);
            var region = cfd.AceRegions.Single();
            Assert.Equal(new[] { 5.0, 4, 3 }, new[] { region.MaxPoint.X, region.MaxPoint.Y, region.MaxPoint.Z });
            // Moving the minimum X to 0 with the maximum still at 5 makes the extent 5 once the
            // region is set again.
            bounds.MinPoint.X = 0;
            Assert.True(cfd.SetAceRegion(0, bounds));
            Assert.Equal(5, cfd.AceRegions[0].ExtentX);
            // Index 1 is past the single region, so setting it fails and the list indexer answers
            // null instead of throwing.
            Assert.False(cfd.SetAceRegion(1, bounds));
            Assert.Null(cfd.AceRegions[1]);
            Assert.True(cfd.SelectAceRegion(0));
            Assert.True(cfd.RemoveAceRegion(0));
            Assert.Empty(cfd.AceRegions);
        }

        [Fact]
        public void ReadsMonitorCellsStatisticsAndMeans()
        {
            var sketch = new Sketch();
            sketch.MonitorCellNames.Add("Desk");
            sketch.MonitorCellEntries.Add(new List<string> { "0.2", "0.3" });
            var cfd = Host.Start(sketch).CfdOperations;

            Assert.Equal("Desk", cfd.MonitorCellNames.Single());
            Assert.Equal(new[] { "0.2", "0.3" }, cfd.GetMonitorCellEntries(0));
            Assert.Empty(cfd.GetMonitorCellEntries(1));

            // Statistics stay null until the host array exists, and the six host values then map
            // in order to cells in X, Y, Z, required memory, available memory and maximum aspect
            // ratio.
            Assert.Null(cfd.GridStatistics);
            sketch.GridStatistics = new[] { 10.0, 20, 30, 400, 800, 1.5 };
            var statistics = cfd.GridStatistics;
            Assert.Equal(new[] { 10.0, 20, 30, 400, 800, 1.5 }, new[] { statistics.CellsInX, statistics.CellsInY, statistics.CellsInZ,
                                                                   statistics.RequiredMemory, statistics.AvailableMemory, statistics.MaximumAspectRatio });

            // WeightedMeanValues is indexed by the enum's integer value; with no entry the Try
            // call answers false and a mean of 0.
            Assert.False(cfd.TryGetWeightedMeanValue(CfdVariableType.VComponent, out var mean));
            Assert.Equal(0, mean);
            sketch.WeightedMeanValues[(int)CfdVariableType.VComponent] = 0.4;
            Assert.True(cfd.TryGetWeightedMeanValue(CfdVariableType.VComponent, out mean));
            Assert.Equal(0.4, mean);
            // Before the host has a flow balance, inflow reads 0; afterwards the first value is
            // inflow and the second outflow.
            Assert.Equal(0, cfd.Inflow);
            sketch.FlowBalance = new[] { 1.2, 1.1 };
            Assert.Equal(new[] { 1.2, 1.1 }, new[] { cfd.Inflow, cfd.Outflow });
        }

        [Fact]
        public void RendersThroughTheHostAndReportsOpenGl()
        {
            var sketch = new Sketch();
            sketch.OpenGLInfo.Vendor = "Mesa";
            sketch.OpenGLInfo.LineWidthRange = "1,10";
            sketch.OpenGLInfo.Extensions.AddRange(new[] { "GL_ARB_multitexture", "GL_EXT_fog_coord" });
            var renderer = Host.Start(sketch).RendererOperations;

            // info is fetched once but queried again after each host change below, so it must read
            // the host's OpenGL state live.
            var info = renderer.OpenGlInfo;
            Assert.Equal("Mesa", info.Vendor);
            // The range string 1,10 splits into a minimum of 1 and a maximum of 10.
            Assert.Equal(new[] { 1.0, 10.0 }, new[] { info.LineWidthMin, info.LineWidthMax });
            Assert.Equal(new[] { "GL_ARB_multitexture", "GL_EXT_fog_coord" }, info.Extensions);
            // Host acceleration codes 0 to 3 map in order to None, Partial, Full and Unknown.
            var levels = new[] { OpenGlInfo.Acceleration.None, OpenGlInfo.Acceleration.Partial, OpenGlInfo.Acceleration.Full, OpenGlInfo.Acceleration.Unknown };
            for (int code = 0; code < levels.Length; code++)
            {
                sketch.OpenGLInfo.Acceleration = code;
                Assert.Equal(levels[code], info.AccelerationLevel);
            }

            Assert.True(renderer.InitialiseOpenGl());
            renderer.EnableWatermark(true);
            renderer.SetWatermark("Draft");
            renderer.OrbitView(30);
            renderer.DoShadingCalculations(180, 45);
            renderer.ViewRotation = ViewRotationType.Front;
            // EnableWatermark(true) reaches the host as SetWatermark(1), and the Front rotation is
            // passed on as code 4.
            Assert.Equal(new[] { "InitialiseOpenGL()", "SetWatermark(1)", "SetWatermarkText(Draft)", "OrbitView(30)",
                                 "DoShadingCalculations(180,45)", "SetViewRotation(4)" }, sketch.Calls);
        }
    }
}
