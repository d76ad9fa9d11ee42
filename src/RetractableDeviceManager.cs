namespace Rendario.Applications.SAL.RetractableDevices
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// Implementation of the RetractableDeviceManager class.
    /// </summary>
    internal class RetractableDeviceManager : IRetractableDeviceManager
    {
        #region Public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RetractableDeviceManager" /> class.
        /// </summary>
        /// <param name="sessionInfo">Current session information.</param>
        /// <param name="objectModelName">Name of this object in the Open object model.</param>
        public RetractableDeviceManager(SessionInformation sessionInfo, string objectModelName)
		{
            // Create the list of retractable devices
            List<IRetractableDevice> retractableDevices = new List<IRetractableDevice>();
            // One device is created for every value of RetractableDeviceType, in ascending order
            // of the underlying values. Adding a member to the enum adds a device here without
            // other changes.
            foreach (RetractableDeviceType deviceType in Enum.GetValues(typeof(RetractableDeviceType)))
            {
                retractableDevices.Add(new RetractableDevice(sessionInfo, deviceType));
            }

            // The list is wrapped read-only, so callers cannot add, remove or replace devices.
            // Calls such as Add throw NotSupportedException. The devices themselves can still be
            // inserted and retracted.
            this.DeviceList = new ReadOnlyCollection<IRetractableDevice>(retractableDevices);
		}

        /// <summary>
        /// Gets the list of retractable devices.
        /// </summary>
        public IList<IRetractableDevice> DeviceList { get; private set; }

        /// <summary>
        /// Indicates whether the device manager contains the specified type of a retractable device.
        /// </summary>
        /// <param name="type">Type of the retractable device.</param>
        /// <returns>True if the manager contains the specified type of a retractable device, false otherwise.</returns>
        public bool Contains(RetractableDeviceType type)
        {
            return this.DeviceList.Any(device => device.DeviceType == type);
        }

        /// <summary>
        /// Gets a retractable device identified by its type.
        /// </summary>
        /// <value>
        /// A retractable device identified by its type.
        /// </value>
        /// <param name="type">Type of the retractable device.</param>
        /// <returns>A retractable device identified by its type.</returns>
        public IRetractableDevice this[RetractableDeviceType type]
        {
            get
            {
                IRetractableDevice device = this.DeviceList.FirstOrDefault(each => each.DeviceType == type);
                if (device != null)
                {
                    return device;
                }

                throw new KeyNotFoundException(
                    "Device type " + type + " was not found in the list of retractable devices.");
            }
        }

        #endregion
    }
}
