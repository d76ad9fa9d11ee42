namespace Rendario.Applications.SAL.RetractableDevices
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// Implementation of a RetractableDevice.
    /// </summary>
    internal class RetractableDevice : IRetractableDevice
    {
        /// <summary>
        /// Actual value of the can retract flag.
        /// </summary>
        private ActualValueImpl<bool> canRetract = new ActualValueImpl<bool>();

        /// <summary>
        /// Actual value of the can insert flag.
        /// </summary>
        private ActualValueImpl<bool> canInsert = new ActualValueImpl<bool>();

        /// <summary>
        /// Actual value of the device state.
        /// </summary>
        private ActualValueImpl<RetractableDeviceState> deviceState = new ActualValueImpl<RetractableDeviceState>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RetractableDevice" /> class.
        /// </summary>
        /// <param name="sessionInfo">Current session information.</param>
        /// <param name="deviceType">Type of the retractable device.</param>
        public RetractableDevice(SessionInformation sessionInfo, RetractableDeviceType deviceType)
        {
            // Each device starts retracted: insert is allowed and retract is not. canRetract keeps
            // its default of false, so the flags agree with the starting state.
            this.DeviceType = deviceType;
            this.deviceState.ActualValue = RetractableDeviceState.Retracted;
            this.canInsert.ActualValue = true;
            this.Hint = "offline";
        }

        #region Public access methods

        /// <summary>
        /// Insert the retractable device.
        /// </summary>
        [Tag("SalInterfaceMethod")]
        public void Insert()
        {
            // check if, according to the state, the action can be executed
            if (this.deviceState.ActualValue == RetractableDeviceState.Inserted)
            {
                // The check comes before any change, so a refused insert leaves the state and both
                // flags exactly as they were.
                throw new InvalidOperationException(
                    "Cannot insert retractable device " +
                    this.DeviceType +
                    "; insert is not allowed by the platform (" +
                    this.Hint +
                    ").");
            }

            // canInsert is cleared before the state changes and canRetract is set only after it. A
            // listener reacting to any one of these changes therefore never sees both flags true
            // at once.
            this.canInsert.ActualValue = false;
            this.deviceState.ActualValue = RetractableDeviceState.Inserted;
            this.canRetract.ActualValue = true;
        }

        /// <summary>
        /// Retract the retractable device.
        /// </summary>
        [Tag("SalInterfaceMethod")]
        public void Retract()
        {
            // check if, according to the state, the action can be executed
            if (this.deviceState.ActualValue == RetractableDeviceState.Retracted)
            {
                // The check comes before any change, so a refused retract leaves the state and
                // both flags exactly as they were.
                throw new InvalidOperationException(
                    "Cannot retract retractable device " +
                    this.DeviceType +
                    "; retract is not allowed by the platform (" +
                    this.Hint +
                    ").");
            }

            // Same order as in Insert: clear the old permission, change the state, then grant the
            // opposite permission. Both flags are never true together.
            this.canRetract.ActualValue = false;
            this.deviceState.ActualValue = RetractableDeviceState.Retracted;
            this.canInsert.ActualValue = true;
        }

        /// <summary>
        /// Gets or sets the Retractable Device State.
        /// </summary>
        /// <value>
        /// The actual value of the state.
        /// </value>
        [Tag("SalInterfaceMethod")]
        public IActualValue<RetractableDeviceState> State
        {
            get { return this.deviceState; }
            // Only the value is copied into the existing holder. The object handed out by the
            // getter stays the same, so handlers already attached to ActualValueChanged keep
            // receiving changes.
            set { this.deviceState.ActualValue = value.ActualValue; }
        }

        /// <summary>
        /// Gets or sets the type of the retractable device.
        /// </summary>
        /// <value>
        /// The type of the retractable device.
        /// </value>
        [Tag("SalInterfaceMethod")]
        public RetractableDeviceType DeviceType { get; set; }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the CanInsert flag.
        /// </summary>
        /// <value>
        /// The actual value of the can insert flag.
        /// </value>
        [Tag("SalInterfaceMethod")]
        public IActualValue<bool> CanInsert
        {
            get { return this.canInsert; }
            // Copies the value into the existing holder, so subscribers to CanInsert stay
            // attached.
            set { this.canInsert.ActualValue = value.ActualValue; }
        }

        /// <summary>
        /// Gets or sets the CanRetract flag.
        /// </summary>
        /// <value>
        /// The actual value of the can retract flag.
        /// </value>
        [Tag("SalInterfaceMethod")]
        public IActualValue<bool> CanRetract
        {
            get { return this.canRetract; }
            // Copies the value into the existing holder, so subscribers to CanRetract stay
            // attached.
            set { this.canRetract.ActualValue = value.ActualValue; }
        }

        /// <summary>
        /// Gets or sets Hint.
        /// </summary>
        /// <value>
        /// Text hint for retractable device status.
        /// </value>
        [Tag("SalInterfaceMethod")]
        public string Hint { get; set; }

        #endregion

        /// <summary>
        /// Simple always-available actual value that notifies its changes.
        /// </summary>
        /// <typeparam name="T">Type of the value.</typeparam>
        private class ActualValueImpl<T> : IActualValue<T>, IIsAvailable
        {
            /// <summary>
            /// The current value.
            /// </summary>
            private T actualValue;

            /// <summary>
            /// Occurs when the actual value changes.
            /// </summary>
            public event EventHandler<EventArgs<T>> ActualValueChanged;

            /// <summary>
            /// Gets a value indicating whether the value is available.
            /// </summary>
            public bool IsAvailable
            {
                // These values have no unavailable phase, so availability is always reported as
                // true.
                get { return true; }
            }

            /// <summary>
            /// Gets or sets the actual value.
            /// </summary>
            public T ActualValue
            {
                get
                {
                    return this.actualValue;
                }

                set
                {
                    // Only a real change is stored and announced. Assigning the current value
                    // again raises no event, for example setting Retracted while the device is
                    // already retracted.
                    if (!this.actualValue.Equals(value))
                    {
                        this.actualValue = value;
                        // The handler is read into a local first, so an unsubscribe between the
                        // null check and the call cannot leave a null delegate to invoke.
                        EventHandler<EventArgs<T>> handler = this.ActualValueChanged;
                        if (handler != null)
                        {
                            // The event carries the value just stored.
                            handler(this, new EventArgs<T>(this.actualValue));
                        }
                    }
                }
            }
        }
    }
}
