namespace CYNOTEC.Controls
{
    /// <summary>
    /// A named group of pins, for example digital inputs
    /// </summary>
    public class PinGroup
    {
        /// <summary>
        /// Creates a group with the given name
        /// </summary>
        public PinGroup(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name of the group
        /// </summary>
        public string Name { get; }
    }
}
