using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using RebEngine.GameComponents;

namespace RebEngine.Managers
{
    /// <summary>
    /// Loads each texture of Content/Textures once, by name.
    /// </summary>
    public static class TextureManager
    {
        static Dictionary<string, RebTexture> dTextures = new Dictionary<string, RebTexture>();

        public static void AddTexture(string sName)
        {
            if (!dTextures.ContainsKey(sName))
            {
                dTextures.Add(sName, new RebTexture(RebEngine.ContentManager.Load<Texture2D>("Content/Textures/" + sName)));
            }
        }

        /// <summary>
        /// Loads the texture first when nothing added it.
        /// </summary>
        public static RebTexture GetTexture(string sName)
        {
            AddTexture(sName);
            return dTextures[sName];
        }
    }
}
