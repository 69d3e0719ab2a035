/*
 * Keeps RebSystem objects in a dictionary under int keys chosen by whoever adds them; it starts
 * empty.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using RebellionII.GameObjects.Units;
using RebellionII.GameObjects.Units.Instances;

namespace RebellionII.GameObjects.Map
{
    public class Universe
    {
        public Dictionary<int, RebSystem> dUniverse = new Dictionary<int, RebSystem>();
    }
}
