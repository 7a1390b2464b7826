using System.Drawing;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// Public surface of a connector control: its description, its pins and their states
    /// </summary>
    public interface IConnector
    {
        /// <summary>
        /// Name of a board using this connector
        /// </summary>
        string BoardName { get; set; }

        /// <summary>
        /// Name of a connector
        /// </summary>
        string ConnectorName { get; set; }

        /// <summary>
        /// Schematic designator
        /// </summary>
        string Designator { get; set; }

        /// <summary>
        /// Short notes related to connector pins usage
        /// </summary>
        string[] Remarks { get; set; }

        /// <summary>
        /// List describing pins groups
        /// </summary>
        PinGroupCollection PinGroups { get; }

        /// <summary>
        /// All connector pins
        /// </summary>
        IConnectorPin[] Pins { get; }

        /// <summary>
        /// Assign name, pin group and description for a pin
        /// </summary>
        void AssignPin(int pinIndex, string displayPinNr, string pinName, string pinDescription, PinGroup group, int indexInGroup);

        /// <summary>
        /// Assign name and pin group for a pin
        /// </summary>
        void AssignPin(int pinIndex, string displayPinNr, string pinName, PinGroup group, int indexInGroup);

        /// <summary>
        /// Set all connector pins value
        /// </summary>
        void SetPinsValue(int pinValue);

        /// <summary>
        /// Set description of a pin
        /// </summary>
        void SetPinDescription(int pinIndex, string pinDescription);

        /// <summary>
        /// Set active and inactive color of a pin
        /// </summary>
        void SetPinColors(int pinIndex, Color activeColor, Color inactiveColor);

        /// <summary>
        /// Set active and inactive font color of a pin
        /// </summary>
        void SetPinFontColors(int pinIndex, Color activeColor, Color inactiveColor);

        /// <summary>
        /// Set pins according to a port
        /// </summary>
        void SetPort(int port, int value);
    }
}
