// Stand-in for XNA Framework 3.1 (not available here): loads assets from files under a root.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// Loads Texture2D from name.png, SpriteFont from name.spritefont and any other type from
    /// name.xml in XNA's intermediate XML format; every asset is cached by its name.
    /// </summary>
    public class ContentManager
    {
        private readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
        {
            RootDirectory = rootDirectory;
        }

        public string RootDirectory { get; set; }

        public virtual T Load<T>(string assetName)
        {
            object asset;
            if (!loaded.TryGetValue(assetName, out asset))
            {
                string path = Path.Combine(RootDirectory, assetName.Replace('\\', '/'));
                if (typeof(Texture).IsAssignableFrom(typeof(T)))
                {
                    asset = new Texture2D(new Bitmap(path + ".png"));
                }
                else if (typeof(T) == typeof(SpriteFont))
                {
                    asset = LoadFont(path + ".spritefont");
                }
                else
                {
                    asset = IntermediateReader.Read(path + ".xml", typeof(T));
                }
                loaded[assetName] = asset;
            }
            return (T)asset;
        }

        /// <summary>Reads FontName and Size (points) from an XNA font description.</summary>
        private static SpriteFont LoadFont(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            string name = document.SelectSingleNode("//FontName").InnerText.Trim();
            float size = float.Parse(document.SelectSingleNode("//Size").InnerText, CultureInfo.InvariantCulture);
            return new SpriteFont(new Font(name, size));
        }
    }
}
