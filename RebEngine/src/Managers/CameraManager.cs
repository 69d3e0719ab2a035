/*
 * Keeps cameras in a static dictionary keyed by slot and exposes one active camera. A fresh Camera
 * is active before any is added; SetActiveCamera switches to a stored one, so its slot must be
 * added first or the lookup throws KeyNotFoundException.
 */
using System.Collections.Generic;
using RebEngine.GameComponents;

namespace RebEngine.Managers
{
    /// <summary>
    /// Keeps the cameras by slot; a camera is active from the start.
    /// </summary>
    public static class CameraManager
    {
        public enum CameraNumber { One };

        static Dictionary<CameraNumber, Camera> dCameras = new Dictionary<CameraNumber, Camera>();
        static Camera activeCamera = new Camera();

        public static Camera ActiveCamera
        {
            get
            {
                return activeCamera;
            }
        }

        public static void AddCamera(Camera camera, CameraNumber eNumber)
        {
            // The indexer replaces a camera already in that slot instead of throwing.
            dCameras[eNumber] = camera;
        }

        public static void SetActiveCamera(CameraNumber eNumber)
        {
            activeCamera = dCameras[eNumber];
        }
    }
}
