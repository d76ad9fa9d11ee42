namespace Rendario.Applications.SAL.RetractableDevices.Example
{
    using System;
    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Applications.SAL.RetractableDevices;

    /// <summary>
    /// Drives the retractable devices as the SAL's application would.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Lists the devices, then inserts and retracts one of them.
        /// </summary>
        public static void Main()
        {
            IRetractableDevices group = new RetractableDevicesFunctionGroup(new Configuration(), new SessionInformation());
            IRetractableDeviceManager manager = group.RetractableDeviceManager;
            foreach (IRetractableDevice each in manager.DeviceList)
            {
                Console.WriteLine(each.DeviceType + ": " + each.State.ActualValue + " (" + each.Hint + ")");
            }

            IRetractableDevice device = manager[RetractableDeviceType.Detector];
            device.State.ActualValueChanged += (sender, e) => Console.WriteLine(device.DeviceType + " is now " + e.Value);
            device.Insert();
            device.Retract();
            try
            {
                device.Retract();
            }
            catch (InvalidOperationException exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// The SAL configuration of this example.
        /// </summary>
        private class Configuration : ISALConfiguration
        {
        }
    }
}
