using System.Collections.ObjectModel;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// List of the pin groups of a connector; port N is the group at index N
    /// </summary>
    public class PinGroupCollection : Collection<PinGroup>
    {
    }
}
