/*
 * One best-list entry, pairing a player's name with their result.
 */
using System;

namespace Reaction {
    public struct BestSt
    {
        public Double BestResult { get; set; }
        public String NameUser { get; set; }
    }
}
