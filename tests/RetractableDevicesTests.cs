namespace Rendario.Applications.SAL.RetractableDevices.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Applications.SAL.RetractableDevices;
    using Xunit;

    /// <summary>
    /// Tests of the RetractableDevices function group, created as the SAL creates it.
    /// </summary>
    public class RetractableDevicesTests
    {
        /// <summary>
        /// The manager of a new function group.
        /// </summary>
        private readonly IRetractableDeviceManager manager =
            new RetractableDevicesFunctionGroup(new Configuration(), new SessionInformation()).RetractableDeviceManager;

        /// <summary>
        /// The manager lists one retracted device per type, in order, and refuses changes to the list.
        /// </summary>
        [Fact]
        public void ListsOneRetractedDevicePerType()
        {
            Assert.Equal(Enum.GetValues<RetractableDeviceType>(), this.manager.DeviceList.Select(device => device.DeviceType));
            Assert.All(this.manager.DeviceList, device => AssertState(device, RetractableDeviceState.Retracted));
            Assert.Throws<NotSupportedException>(() => this.manager.DeviceList.Add(this.manager.DeviceList[0]));
        }

        /// <summary>
        /// Each type is found by Contains and the indexer; a type outside the enum is not.
        /// </summary>
        [Fact]
        public void FindsDevicesByType()
        {
            Assert.All(Enum.GetValues<RetractableDeviceType>(), type =>
            {
                Assert.True(this.manager.Contains(type));
                Assert.Equal(type, this.manager[type].DeviceType);
            });
            Assert.False(this.manager.Contains((RetractableDeviceType)99));
            Assert.Throws<KeyNotFoundException>(() => this.manager[(RetractableDeviceType)99]);
        }

        /// <summary>
        /// Insert clears CanInsert before the state changes and sets CanRetract after it; a second insert is refused.
        /// </summary>
        [Fact]
        public void InsertsOnceInOrder()
        {
            IRetractableDevice device = this.manager.DeviceList[1];
            List<string> events = Record(device);
            device.Insert();
            Assert.Equal(new[] { "CanInsert False", "State Inserted", "CanRetract True" }, events);

            AssertRefused(device, device.Insert);
            Assert.Equal(3, events.Count);
            AssertState(device, RetractableDeviceState.Inserted);
        }

        /// <summary>
        /// Retract is refused on a retracted device, and mirrors insert on an inserted one.
        /// </summary>
        [Fact]
        public void RetractsOnlyWhenInserted()
        {
            IRetractableDevice device = this.manager.DeviceList[1];
            List<string> events = Record(device);
            AssertRefused(device, device.Retract);
            Assert.Empty(events);

            device.Insert();
            events.Clear();
            device.Retract();
            Assert.Equal(new[] { "CanRetract False", "State Retracted", "CanInsert True" }, events);
            AssertState(device, RetractableDeviceState.Retracted);
        }

        /// <summary>
        /// Only real changes are announced, and setting State copies the value into the same holder.
        /// </summary>
        [Fact]
        public void FollowsTheState()
        {
            IRetractableDevice device = this.manager.DeviceList[0];
            IRetractableDevice other = this.manager.DeviceList[1];
            IActualValue<RetractableDeviceState> state = device.State;
            List<string> events = Record(device);

            device.State = other.State;
            Assert.Empty(events);

            other.Insert();
            device.State = other.State;
            Assert.Same(state, device.State);
            Assert.Equal(new[] { "State Inserted" }, events);
        }

        /// <summary>
        /// Asserts a device's state, and that only the action leaving it is allowed.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="state">The state it must be in.</param>
        private static void AssertState(IRetractableDevice device, RetractableDeviceState state)
        {
            Assert.Equal(state, device.State.ActualValue);
            Assert.Equal(state == RetractableDeviceState.Retracted, device.CanInsert.ActualValue);
            Assert.Equal(state == RetractableDeviceState.Inserted, device.CanRetract.ActualValue);
        }

        /// <summary>
        /// Asserts that an action is refused with a message naming the device type and its hint.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="action">The refused action.</param>
        private static void AssertRefused(IRetractableDevice device, Action action)
        {
            InvalidOperationException refused = Assert.Throws<InvalidOperationException>(action);
            Assert.Contains(device.DeviceType.ToString(), refused.Message);
            Assert.Contains(device.Hint, refused.Message);
        }

        /// <summary>
        /// Records the changes of a device's state and flags, with the values that the events carry.
        /// </summary>
        /// <param name="device">The device to follow.</param>
        /// <returns>The list that the changes are added to.</returns>
        private static List<string> Record(IRetractableDevice device)
        {
            List<string> events = new List<string>();
            device.CanInsert.ActualValueChanged += (sender, e) => events.Add("CanInsert " + e.Value);
            device.State.ActualValueChanged += (sender, e) => events.Add("State " + e.Value);
            device.CanRetract.ActualValueChanged += (sender, e) => events.Add("CanRetract " + e.Value);
            return events;
        }

        /// <summary>
        /// The SAL configuration of these tests.
        /// </summary>
        private class Configuration : ISALConfiguration
        {
        }
    }
}
