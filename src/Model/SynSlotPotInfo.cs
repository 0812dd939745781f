using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// The slot pots of the room, one a stake level.
    /// </summary>
    public class SynSlotPotInfo
    {
        public List<uint> pots = new List<uint>();
    }
}
