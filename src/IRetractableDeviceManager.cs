namespace Rendario.Applications.SAL.RetractableDevices
{
    using System.Collections.Generic;

    /// <summary>
    /// Manager of the retractable devices.
    /// </summary>
    public interface IRetractableDeviceManager
    {
        /// <summary>
        /// Gets the list of retractable devices.
        /// </summary>
        IList<IRetractableDevice> DeviceList { get; }

        /// <summary>
        /// Gets a retractable device identified by its type.
        /// </summary>
        /// <param name="type">Type of the retractable device.</param>
        /// <returns>The retractable device of that type.</returns>
        IRetractableDevice this[RetractableDeviceType type] { get; }

        /// <summary>
        /// Indicates whether the manager contains the specified type of a retractable device.
        /// </summary>
        /// <param name="type">Type of the retractable device.</param>
        /// <returns>True if the manager contains a device of that type, false otherwise.</returns>
        bool Contains(RetractableDeviceType type);
    }
}
