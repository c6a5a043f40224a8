using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvarex.BM.Plugin.Animation;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// The animated cameras imported through the camera animation plug-ins. The scene and render views
    /// list them after the free camera; Update gives the chosen camera's matrices at the current frame.
    /// </summary>
    public class CameraAnimationManager
    {
        /// <summary>
        /// One animation of an imported file, with its matrices at the last updated frame.
        /// </summary>
        public class Camera
        {
            public string Name { get; set; }
            public ICameraAnimationPlugin Plugin { get; set; }
            public Fenvarex.Math.Matrix44 View { get; set; } = new Fenvarex.Math.Matrix44();
            public Fenvarex.Math.Matrix44 Projection { get; set; } = new Fenvarex.Math.Matrix44();
        }

        private List<Camera> cameras_ = new List<Camera>();

        public List<Camera> Cameras { get { return cameras_; } }

        public int CameraCount { get { return cameras_.Count; } }

        /// <summary>
        /// The camera the last successful Update computed, or null.
        /// </summary>
        public Camera Current { get; set; }

        /// <summary>
        /// True for the views' free-camera caption, the first item of their camera lists.
        /// </summary>
        public bool IsFreeCamera(string name)
        {
            return name == Resources.SceneViewString.Camera_FreeCamera;
        }

        /// <summary>
        /// Computes the named animated camera at the play position and makes it Current. False for
        /// the free camera (or any name not imported).
        /// </summary>
        public bool Update(string name)
        {
            Camera camera = cameras_.FirstOrDefault(c => c.Name == name);
            if (camera == null)
            {
                return false;
            }
            camera.Plugin.SetActive(name);
            CameraParam param = camera.Plugin.Update(PlayManager.Instance.CurrentFrame);
            camera.View = LookAt(param.position.ToVector(), param.target.ToVector(), param.upVector.ToVector());
            camera.Projection = new Fenvarex.Math.Matrix44().perspectivefov_r(param.fovY, param.aspect, param.nearZ, param.farZ);
            Current = camera;
            return true;
        }

        /// <summary>
        /// Asks for an animation file of one of the plug-ins' kinds, imports it, and lists its
        /// animations in the views.
        /// </summary>
        public void OpenDialog()
        {
            List<ICameraAnimationPlugin> plugins = PluginManager.Instance.AnimationPlugins.Where(p => p.Enable).ToList();
            if (plugins.Count == 0)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = string.Join("|", plugins.Select(p => p.FileExtFillter));
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Each plug-in's filter may hold several label|pattern pairs: FilterIndex counts pairs.
                int pair = dialog.FilterIndex - 1;
                ICameraAnimationPlugin plugin = plugins.First(p => (pair -= p.FileExtFillter.Split('|').Length / 2) < 0);
                plugin.Import(new Uri(System.IO.Path.GetFullPath(dialog.FileName)));
                cameras_.RemoveAll(c => c.Plugin == plugin);
                if (plugin.IsLoaded())
                {
                    for (int i = 0; i < plugin.GetCount(); ++i)
                    {
                        cameras_.Add(new Camera { Name = plugin.GetName(i), Plugin = plugin });
                    }
                }
            }
            Current = null;
            foreach (SceneView view in ApplicationManager.Instance.SceneViews)
            {
                view.UpdateCameraList();
            }
            foreach (RenderView view in ApplicationManager.Instance.RenderViews)
            {
                view.UpdateCameraList();
            }
        }

        /// <summary>
        /// Right-handed view matrix for row vectors, translation in row 3.
        /// </summary>
        private static Fenvarex.Math.Matrix44 LookAt(Fenvarex.Math.Vector3 eye, Fenvarex.Math.Vector3 at, Fenvarex.Math.Vector3 up)
        {
            float[] z = Normalize(eye.x_ - at.x_, eye.y_ - at.y_, eye.z_ - at.z_);
            float[] x = Normalize(up.y_ * z[2] - up.z_ * z[1], up.z_ * z[0] - up.x_ * z[2], up.x_ * z[1] - up.y_ * z[0]);
            float[] y = { z[1] * x[2] - z[2] * x[1], z[2] * x[0] - z[0] * x[2], z[0] * x[1] - z[1] * x[0] };
            float[] e = { eye.x_, eye.y_, eye.z_ };
            return new Fenvarex.Math.Matrix44().Set(new float[]
            {
                x[0], y[0], z[0], 0,
                x[1], y[1], z[1], 0,
                x[2], y[2], z[2], 0,
                -Dot(x, e), -Dot(y, e), -Dot(z, e), 1,
            });
        }

        private static float[] Normalize(float x, float y, float z)
        {
            float length = (float)System.Math.Sqrt(x * x + y * y + z * z);
            return length > 0 ? new[] { x / length, y / length, z / length } : new[] { x, y, z };
        }

        private static float Dot(float[] a, float[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }
    }
}
