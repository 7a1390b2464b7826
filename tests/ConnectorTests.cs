/*
 * Checks the shared pin methods through a MilaRa. Both AssignPin overloads store a pin's data and
 * group. SetPinsValue reaches all 136 pins, while SetPort changes only the pins of the chosen
 * group. The colour and description setters touch only the pin they name.
 */
using System.Drawing;
using System.Linq;
using CYNOTEC.Controls;
using Xunit;
using Control = CYNOTEC.Controls.MilaRa.MilaRa;

namespace MilaRa.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void AssignPinOverloadsHandPinsAndGroupsBack()
        {
            Control connector = new Control();
            PinGroup inputs = new PinGroup("digital inputs");
            connector.PinGroups.Add(inputs);

            connector.AssignPin(3, "I3", "DI3", "Digital input 3", inputs, 3);
            connector.AssignPin(70, "I4", "DI4", inputs, 4);

            Assert.Same(inputs, connector.PinGroups[0]);
            IConnectorPin pin = connector.Pins[3];
            Assert.Equal(new object[] { "I3", "DI3", "Digital input 3", inputs, 3 },
                new object[] { pin.DisplayPinNr, pin.Name, pin.Description, pin.Group, pin.IndexInGroup });
            pin = connector.Pins[70];
            // The overload without a description leaves it at the pin's default, which is expected
            // to be empty.
            Assert.Equal(new object[] { "I4", "DI4", string.Empty, inputs, 4 },
                new object[] { pin.DisplayPinNr, pin.Name, pin.Description, pin.Group, pin.IndexInGroup });
        }

        [Fact]
        public void PinsValueSetsEveryPinAndPortOnlyItsGroupsPinsFromTheirBits()
        {
            Control connector = new Control();
            PinGroup inputs = new PinGroup("digital inputs");
            PinGroup outputs = new PinGroup("digital outputs");
            connector.PinGroups.Add(inputs);
            connector.PinGroups.Add(outputs);
            connector.AssignPin(0, "1", "DI0", inputs, 0);
            connector.AssignPin(1, "2", "DI1", inputs, 1);
            connector.AssignPin(70, "71", "DI2", inputs, 2);
            connector.AssignPin(5, "6", "DO0", outputs, 0);

            connector.SetPinsValue(1);
            // The connector is expected to hold 136 pins, and each one is now 1.
            Assert.Equal(136, connector.Pins.Count(p => p.Value == 1));

            // 5 is binary 101, so input pins 0 (bit 0) and 70 (bit 2) become 1 and pin 1 (bit 1)
            // becomes 0. Output pin 5 and unassigned pin 2 keep the 1 set above.
            connector.SetPort(0, 5);
            Assert.Equal(new[] { 1, 0, 1, 1, 1 }, new[] { 0, 1, 70, 5, 2 }.Select(i => connector.Pins[i].Value));

            connector.SetPinsValue(0);
            Assert.Equal(136, connector.Pins.Count(p => p.Value == 0));
        }

        [Fact]
        public void PinLooksAndNotesAreSetPerPin()
        {
            Control connector = new Control();

            connector.SetPinColors(7, Color.Orange, Color.SteelBlue);
            connector.SetPinFontColors(7, Color.Red, Color.White);
            connector.SetPinDescription(7, "Spare");

            IConnectorPin pin = connector.Pins[7];
            Assert.Equal(new[] { Color.Orange, Color.SteelBlue, Color.Red, Color.White },
                new[] { pin.ActiveColor, pin.InactiveColor, pin.ActiveFontColor, pin.InactiveFontColor });
            Assert.Equal("Spare", pin.Description);
            // The neighbouring pin keeps its own colour, which shows the setter wrote to pin 7
            // only.
            Assert.NotEqual(Color.Orange, connector.Pins[6].ActiveColor);
        }
    }
}
