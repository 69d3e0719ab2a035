using Microsoft.Xna.Framework;

namespace RebEngine.GameComponents
{
    /// <summary>
    /// A camera over the 2D map, looking down the Z axis from its position.
    /// </summary>
    public class Camera
    {
        Vector3 vPosition = new Vector3(0, 0, 5);
        Matrix mView;

        public void Translate(Vector3 vDistance)
        {
            vPosition += vDistance;
        }

        /// <summary>
        /// Rebuilds the view matrix from the position.
        /// </summary>
        public void Update()
        {
            mView = Matrix.CreateLookAt(vPosition, new Vector3(vPosition.X, vPosition.Y, 0), Vector3.Up);
        }
    }
}
