/*
 * Checks how host events on Sketch reach the environment's wrapper events. One test hooks a
 * generic recorder to every public event of four wrapper objects, raises each Sketch event once by
 * name with default arguments, and expects as many recordings as there are host events. The other
 * hooks typed handlers and checks that host arguments arrive converted, renamed and regrouped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DB.Api;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class EventTests
    {
        /// <summary>
        /// Filled by the handlers that SubscribeAll compiles, and cleared after subscribing so that
        /// only raised events count.
        /// </summary>
        static readonly List<object> s_received = new List<object>();

        static void Receive(object[] args) => s_received.Add(args);

        /// <summary>
        /// Subscribes to every public event of the object a handler that notes its arguments.
        /// </summary>
        static void SubscribeAll(object source)
        {
            foreach (var info in source.GetType().GetEvents())
            {
                // For each event, a lambda with the handler's own parameter types boxes every
                // argument into an object array and passes it to Receive. Receive is private,
                // hence the NonPublic lookup.
                var parameters = info.EventHandlerType.GetMethod("Invoke").GetParameters()
                    .Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                var args = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
                var body = Expression.Call(typeof(EventTests).GetMethod(nameof(Receive), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static), args);
                info.AddEventHandler(source, Expression.Lambda(info.EventHandlerType, body, parameters).Compile());
            }
        }

        [Fact]
        public void EveryHostEventReachesItsSubscriber()
        {
            var sketch = new Sketch();
            var environment = Host.Start(sketch);
            SubscribeAll(environment.GlobalEvents);
            SubscribeAll(environment.CfdOperations);
            SubscribeAll(environment.DxfFileOperations);
            SubscribeAll(environment.DrawingBitmapOperations);
            s_received.Clear();

            var hostEvents = typeof(Sketch).GetEvents();
            foreach (var hostEvent in hostEvents)
            {
                // Ref parameters and strings get an empty string; every other type gets a fresh
                // instance, which for value types is the default.
                var args = hostEvent.EventHandlerType.GetMethod("Invoke").GetParameters()
                    .Select(p => p.ParameterType.IsByRef ? "" : p.ParameterType == typeof(string) ? "" : Activator.CreateInstance(p.ParameterType))
                    .ToArray();
                sketch.Raise(hostEvent.Name, args);
            }

            // Sketch is expected to declare 67 events, and the recording count must equal it.
            Assert.Equal(67, hostEvents.Length);
            Assert.Equal(hostEvents.Length, s_received.Count);
        }

        [Fact]
        public void HostEventsArriveWithTheirArguments()
        {
            var sketch = new Sketch();
            var environment = Host.Start(sketch);
            var received = new List<object>();
            environment.GlobalEvents.BuildingSelected += index => received.Add(index);
            environment.GlobalEvents.ProgressStage += progress => received.Add(progress);
            environment.GlobalEvents.ViewChanged += view => received.Add(view);
            environment.GlobalEvents.DecompositionLevelChanged += level => received.Add(level);
            environment.GlobalEvents.CursorPositionChanged += (x, y, z) => received.Add(x + y + z);
            environment.GlobalEvents.BuildingBlockObjectSelected += () => received.Add("block objects");
            environment.CfdOperations.MemoryRequirements += statistics => received.Add(statistics.CellsInZ);
            environment.CfdOperations.Risiduals += residuals => received.Add(residuals.Mass);
            environment.CfdOperations.Log += text => received.Add(text);
            environment.DxfFileOperations.FileSelected += () => received.Add("dxf");
            environment.DrawingBitmapOperations.DrawingBitmapSelected += () => received.Add("bitmap");

            sketch.Raise("BuildingSelected", 2);
            sketch.Raise("ProgressStage", 40);
            // The view code 2 arrives as ViewType.Cfd, and the handler sums the three cursor
            // coordinates to 6.0.
            sketch.Raise("ViewChanged", (short)2);
            sketch.Raise("DecompositionLevelChanged", (short)3);
            sketch.Raise("UpdateCursorPosition", 1.0, 2.0, 3.0);
            // Host names differ from wrapper names: BuildingBlockObjectsSelected feeds
            // BuildingBlockObjectSelected, Residuals feeds Risiduals, and UpdateCursorPosition
            // feeds CursorPositionChanged.
            sketch.Raise("BuildingBlockObjectsSelected");
            // The six memory values become a statistics object whose third value, 30, is read back
            // as the double 30.0. Of the eight residual values, Mass takes the last, 0.7.
            sketch.Raise("MemoryRequirements", 10, 20, 30, 400, 800, 1.5);
            sketch.Raise("Residuals", 5, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7);
            sketch.Raise("Log", "iteration 5");
            sketch.Raise("FileSelected");
            sketch.Raise("DrawingBitmapSelected");

            Assert.Equal(new object[] { 2, 40, ViewType.Cfd, 3, 6.0, "block objects", 30.0, 0.7, "iteration 5", "dxf", "bitmap" }, received);
        }
    }
}
