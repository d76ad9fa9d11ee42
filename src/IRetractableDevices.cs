namespace Rendario.Applications.SAL.RetractableDevices
{
    /// <summary>
    /// The RetractableDevices function group.
    /// </summary>
    public interface IRetractableDevices
    {
        /// <summary>
        /// Gets the retractable device manager.
        /// </summary>
        IRetractableDeviceManager RetractableDeviceManager { get; }
    }
}
