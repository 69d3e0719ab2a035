/*
 * Describes one research item for a team, with progress done and required, a completion flag and
 * ids it unlocks. ContentSerializer marks the private properties too, so the content pipeline
 * reads them.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework.Content;

namespace RebellionII.GameObjects.Other
{
    public class Research
    {
        [ContentSerializer]
        public int iUniqueID { get; set; }
        [ContentSerializer]
        ResearchType eType { get; set; }
        [ContentSerializer]
        int iUnitAffected { get; set; }
        [ContentSerializer]
        public TeamName TheTeam { get; set; }
        [ContentSerializer]
        int iResearchDone { get; set; }
        [ContentSerializer]
        int iResearchRequired { get; set; }
        [ContentSerializer]
        bool bIsCompleted { get; set; }
        [ContentSerializer]
        List<int> lUnlocksIDs { get; set; }
    }
}
