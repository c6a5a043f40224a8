/*
 * Holds three separate pieces: nv.Color32, a 4-byte value copied through raw pointers; Painter,
 * whose static methods each convert their Color arguments with Utility.ToBpp32 and forward the
 * target Image's engine image to one neet call; and ModuleUninitializer, a process-wide stack of
 * EventHandler callbacks. That singleton hooks itself to the current AppDomain's DomainUnload and
 * ProcessExit events in its private constructor. AddHandler pushes callbacks under a shared lock,
 * and on either event every stored callback runs under the same lock, newest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Threading;

namespace nv
{
    /// <summary>
    /// Size=4 gives the struct exactly four bytes, which Assign relies on when it copies through
    /// int pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass] internal struct Color32 
    {
        /// <summary>
        /// Copies the four bytes at source onto target in one int store; both pointers must be
        /// valid and non-null, and they may point to the same value.
        /// </summary>
        [SpecialName] public static unsafe void Assign(Color32* target, Color32* source)
        {
            *(int*) target = *(int*) source;
        }
    }
}

namespace Fenvarex.BM.Texgen.Engine
{
    public class Painter
    {
        public static unsafe void Rect(Image dst, int x, int y, int w, int h, Color color)
        {
            neet.TBpp32 value = Utility.ToBpp32(color);
            // Uses the rectangle overload of CImage32_Clear, so only the x, y, w, h area takes the
            // color, while Plane below fills the whole image just as Image.Clear(Color) does.
            neet.CImage32_Clear(dst.Instance, x, y, w, h, value);
        }
        public static unsafe void GradationRect(Image dst, int x, int y, int w, int h, Color lt, Color rt, Color lb, Color rb)
        {
            neet.TBpp32 left_top = Utility.ToBpp32(lt);
            neet.TBpp32 right_top = Utility.ToBpp32(rt);
            neet.TBpp32 left_bottom = Utility.ToBpp32(lb);
            neet.TBpp32 right_bottom = Utility.ToBpp32(rb);
            neet.CImage32_GradationRect(dst.Instance, x, y, w, h, left_top, right_top, left_bottom, right_bottom);
        }
        public static unsafe void Circle(Image dst, double x, double y, double r, Color col, byte alpha, bool aa)
        {
            neet.TBpp32 color = Utility.ToBpp32(col);
            neet.CImage32_Circle(dst.Instance, x, y, r, color, alpha, aa);
        }
        public static unsafe void ShphereLight(Image dst, SphereLightType type, int x, int y, int w, int h, Color color, double gamma)
        {
            neet.TBpp32 col = Utility.ToBpp32(color);
            // The public SphereLightType is cast by value to neet.SphereLightType, so Pow and Cos
            // rely on their numbers 0 and 1.
            neet.CImage32_ShphereLight(dst.Instance, (neet.SphereLightType)type, x, y, w, h, col, gamma);
        } 
        public static void Plane(Image dst, Color color)
        {
            neet.CImage32_Clear(dst.Instance, Utility.ToBpp32(color));
        }
        public static void Checker(Image dst, Color color1, Color color2, int cell)
        {
            neet.Painter_Checker(dst.Instance, Utility.ToBpp32(color1), Utility.ToBpp32(color2), cell);
        }
        public static void Ellipse(Image dst, double dx, double dy, double dw, double dh, double rad, Color color)
        {
            neet.Painter_Ellipse(dst.Instance, dx, dy, dw, dh, rad, Utility.ToBpp32(color));
        }
        public static void NAngle(Image dst, double dx, double dy, int n, double dr, double rad, Color color)
        {
            neet.Painter_NAngle(dst.Instance, dx, dy, n, dr, rad, Utility.ToBpp32(color));
        }
        public static void Line(Image dst, double x1, double y1, double w1, double x2, double y2, double w2, Color color)
        {
            neet.Painter_Line(dst.Instance, x1, y1, w1, x2, y2, w2, Utility.ToBpp32(color));
        }
        public static void LineDia(Image dst, double x1, double y1, double x2, double y2, double width, double ratio, Color color)
        {
            neet.Painter_LineDia(dst.Instance, x1, y1, x2, y2, width, ratio, Utility.ToBpp32(color));
        }
        public static void RotRoundRect(Image dst, double dx, double dy, double dw, double dh, double rad, double roundRate, Color color)
        {
            neet.Painter_RotRoundRect(dst.Instance, dx, dy, dw, dh, rad, roundRate, Utility.ToBpp32(color));
        }
        public static void Cloud(Image dst, int seed, Color color1, Color color2, int unit, double blend)
        {
            neet.Painter_Cloud(dst.Instance, seed, Utility.ToBpp32(color1), Utility.ToBpp32(color2), unit, blend);
        }
        public static void Sand(Image dst, int seed, Color color1, Color color2, int unit, double blend)
        {
            neet.Painter_Sand(dst.Instance, seed, Utility.ToBpp32(color1), Utility.ToBpp32(color2), unit, blend);
        }
        public static void PointNoize(Image dst, int x, int y, int w, int h, Color color1, Color color2, int count, int seed, RandomType type)
        {
            // RandomType is passed without a cast, unlike SphereLightType above.
            neet.Painter_PointNoize(dst.Instance, x, y, w, h, Utility.ToBpp32(color1), Utility.ToBpp32(color2), count, seed, type);
        }
        public static void CircleNoize(Image dst, int x, int y, int w, int h, Color color1, Color color2, int count, double dr1, double dr2, int seed, RandomType type)
        {
            neet.Painter_CircleNoize(dst.Instance, x, y, w, h, Utility.ToBpp32(color1), Utility.ToBpp32(color2), count, dr1, dr2, seed, type);
        }
        public static void RadialLight(Image dst, double dx, double dy, Color color, double width, double angleBegin, double angleRange,
            double distance, int count, double offset, double offsetRand, double length, double lengthRand, double lineFat,
            int waveCount, double waveAmp, int seed)
        {
            neet.Painter_RadialLight(dst.Instance, dx, dy, Utility.ToBpp32(color), width, angleBegin, angleRange, distance, count,
                offset, offsetRand, length, lengthRand, lineFat, waveCount, waveAmp, seed);
        }
    }
}

namespace CrtImplementationDetails
{
    /// <summary>
    /// Inheriting Stack gives LIFO storage, so enumeration in SingletonDomainUnload reaches the
    /// last added handler first.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// The only instance; the constructor is private, so nothing outside this class can make
        /// another.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;
        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock object is made before the instance so it exists before any AddHandler call
            // can reach it.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
        [System.Security.SecuritySafeCritical] 
        internal void AddHandler(EventHandler handler)
        {
            bool take_lock_this = false;
            // Marks the following try for eager preparation so its finally, which releases the
            // lock, can still run under resource pressure.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();

                // The ref flag turns true only once the lock is really held, so the finally exits
                // only a lock this thread took.
                Monitor.Enter(@lock, ref take_lock_this);

                // Prepares the handler ahead of time so invoking it during unload need not compile
                // it then.
                RuntimeHelpers.PrepareDelegate(handler);

                // Pushing under the lock keeps registration from interleaving with a running
                // SingletonDomainUnload.
                this.Push(handler);
            }
            finally
            {
                if (take_lock_this) Monitor.Exit(@lock);
            }
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events; handlers are never popped, so if both events fire
            // the stored handlers run once per event.
            EventHandler c = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += c;
            AppDomain.CurrentDomain.ProcessExit += c;
        }

        [System.Security.SecurityCritical]
        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool take_lock_this = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();

                Monitor.Enter(@lock, ref take_lock_this);

                // Walks the stack without removing entries; a handler that calls AddHandler on
                // this thread gets past the reentrant Monitor and pushes, and the next MoveNext
                // then throws InvalidOperationException because the stack changed.
                IEnumerator c = this.GetEnumerator();
                try
                {
                    // A handler that throws ends the loop: later handlers are skipped, both
                    // finally blocks still run, and the exception leaves the event.
                    while (c.MoveNext())
                    {
                        ((EventHandler)c.Current).Invoke(source, arguments);
                    }
                } finally
                {
                    IDisposable d = c as IDisposable;
                    if (d != null)
                        d.Dispose();
                }
            }
            finally
            {
                if (take_lock_this) Monitor.Exit(@lock);
            }
        }

        /// <summary>
        /// Shared by AddHandler and SingletonDomainUnload.
        /// </summary>
        static object @lock;
    }
}
