// Stand-in for XNA Framework 3.1 (not available here): BasicEffect and its passes.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    public class EffectPool
    {
    }

    /// <summary>Holds the matrices that the device applies while one of its passes is begun.</summary>
    public class BasicEffect
    {
        public BasicEffect(GraphicsDevice device, EffectPool effectPool)
        {
            World = Matrix.Identity;
            View = Matrix.Identity;
            Projection = Matrix.Identity;
            CurrentTechnique = new EffectTechnique(new EffectPass(device, this));
        }

        /// <summary>
        /// This is ignored here, and lines always take their start vertex's colour. In XNA, false
        /// makes BasicEffect ignore vertex colours.
        /// </summary>
        public bool VertexColorEnabled { get; set; }
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public EffectTechnique CurrentTechnique { get; private set; }

        /// <summary>
        /// This is empty here, so only an EffectPass's Begin changes what the device draws.
        /// </summary>
        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public class EffectTechnique
    {
        internal EffectTechnique(EffectPass pass)
        {
            Passes = new EffectPassCollection(pass);
        }

        public EffectPassCollection Passes { get; private set; }
    }

    public sealed class EffectPassCollection : IEnumerable<EffectPass>
    {
        private readonly List<EffectPass> passes = new List<EffectPass>();

        internal EffectPassCollection(EffectPass pass)
        {
            passes.Add(pass);
        }

        public IEnumerator<EffectPass> GetEnumerator()
        {
            return passes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return passes.GetEnumerator();
        }
    }

    /// <summary>Begin makes its effect the device's active one; End clears it.</summary>
    public class EffectPass
    {
        private readonly GraphicsDevice device;
        private readonly BasicEffect effect;

        internal EffectPass(GraphicsDevice device, BasicEffect effect)
        {
            this.device = device;
            this.effect = effect;
        }

        public void Begin()
        {
            device.ActiveEffect = effect;
        }

        public void End()
        {
            device.ActiveEffect = null;
        }
    }
}
