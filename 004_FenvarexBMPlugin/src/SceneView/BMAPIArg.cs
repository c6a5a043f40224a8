/*
 * Argument holders passed to scene effects: UpdateInfo goes to IBMEffect.Update, and DrawInfo with
 * LightInfo goes to IBMEffect.Draw. They are plain settable properties with no checks, so callers
 * may change a value after construction. Both UpdateInfo and DrawInfo carry a UniversalScale,
 * which their callers must supply separately.
 */
using System;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.Plugin.SceneView
{
    public sealed class UpdateInfo
    {
        public UpdateInfo(Matrix44 m, Matrix44 view, float universal_scale)
        {
            Matrix = m;
            ViewMatrix = view;
            UniversalScale = universal_scale;
        }

        public Matrix44 Matrix { get; set; }
        public Matrix44 ViewMatrix { get; set; }
        public float UniversalScale { get; set; }
    }

    public sealed class FogInfo
    {
        public FogInfo(ColorRGBA color, float start, float end, float near, float far)
        {
            Color = color;
            Start = start;
            End = end;
            Near = near;
            Far = far;
        }

        public ColorRGBA Color { get; set; }
        public float Start { get; set; }
        public float End { get; set; }
        public float Near { get; set; }
        public float Far { get; set; }
    }

    public sealed class DrawInfo
    {
        public DrawInfo(FogInfo fog, Boolean is_wireframe, float universal_scale)
        {
            FogInfo = fog;
            IsWireFrameDraw = is_wireframe;
            UniversalScale = universal_scale;
        }

        public FogInfo FogInfo { get; set; }
        public Boolean IsWireFrameDraw { get; set; }
        public float UniversalScale { get; set; }
    }

    /// <summary>
    /// LightInfo has no constructor, so Ambient, Direction and Color keep their default values
    /// until the caller assigns them.
    /// </summary>
    public sealed class LightInfo
    {
        public ColorRGBA Ambient {get;set;}
        public Vector3 Direction {get;set;}
	    public ColorRGBA Color {get;set;}
    }
}
