using System;
using Jallador.Application;
using Jallador.Base;
using Microsoft.FSharp.Core;

namespace Velvilio.Volumes.Api;

/// <summary>The helpers of OrbitController's update: clamping, easing toward the targets and
/// stepping the center and pan animations.</summary>
public static partial class OrbitController
{
    internal static double clamp(double lo, double hi, double v) => v < lo ? lo : (v > hi ? hi : v);

    static OrbitState With(OrbitState m, V3d center, double phi, double theta, double radius, V2d pan,
        FSharpOption<Animation<V3d>> centerAnimation, FSharpOption<Animation<V2d>> panAnimation) =>
        OrbitStateModule.withView(new OrbitState(m.hd, center, phi, theta, radius, pan, centerAnimation, panAnimation,
            m.hl, m.hm, m.hn, m.ho, m.hp, m.hq, m.hr, m.hs, m.ht, m.hu, m.hv, m.hw, m.hx));

    /// <summary>Moves current phi by the share t of the distance delta to its target; snaps when close.</summary>
    internal static OrbitState ke(double delta, double t, OrbitState m, Unit unitVar) =>
        With(m, m.he, Math.Abs(delta) < 1e-4 ? m.hf + delta : m.hf + delta * t, m.hg, m.hh, m.hi, m.hj, m.hk);

    internal static OrbitState kf(double delta, double t, OrbitState m, Unit unitVar) =>
        With(m, m.he, m.hf, Math.Abs(delta) < 1e-4 ? m.hm : m.hg + delta * t, m.hh, m.hi, m.hj, m.hk);

    internal static OrbitState kg(double delta, double t, OrbitState m, Unit unitVar) =>
        With(m, m.he, m.hf, m.hg, Math.Abs(delta) < 1e-4 ? m.hn : m.hh + delta * t, m.hi, m.hj, m.hk);

    /// <summary>Steps the center toward the animation's end by the rate t; ends it when close.</summary>
    internal static OrbitState kh(double t, OrbitState m, Animation<V3d> a, V3d pan, double length, Unit unitVar) =>
        length < 1e-4 ? With(m, a.hc, m.hf, m.hg, m.hh, m.hi, null, m.hk)
                      : With(m, m.he + pan * t, m.hf, m.hg, m.hh, m.hi, m.hj, m.hk);

    /// <summary>Sets the center to the animation's value at time now; ends it after its end time.</summary>
    internal static OrbitState ki(MicroTime now, OrbitState m, Animation<V3d> a, Unit unitVar)
    {
        double p = (now - a.gz) / (a.ha - a.gz);
        if (p >= 1.0) return With(m, a.hc, m.hf, m.hg, m.hh, m.hi, null, m.hk);
        return With(m, a.hb + (a.hc - a.hb) * Animation.getParameter(a.gy, clamp(0.0, 1.0, p)), m.hf, m.hg, m.hh, m.hi, m.hj, m.hk);
    }

    internal static OrbitState kj(double t, OrbitState m, Animation<V2d> a, V2d pan, double length, Unit unitVar) =>
        length < 1e-4 ? With(m, m.he, m.hf, m.hg, m.hh, a.hc, m.hj, null)
                      : With(m, m.he, m.hf, m.hg, m.hh, m.hi + pan * t, m.hj, m.hk);

    internal static OrbitState kk(MicroTime now, OrbitState m, Animation<V2d> a, Unit unitVar)
    {
        double p = (now - a.gz) / (a.ha - a.gz);
        if (p >= 1.0) return With(m, m.he, m.hf, m.hg, m.hh, a.hc, m.hj, null);
        return With(m, m.he, m.hf, m.hg, m.hh, a.hb + (a.hc - a.hb) * Animation.getParameter(a.gy, clamp(0.0, 1.0, p)), m.hj, m.hk);
    }

    /// <summary>As setTarget: sets the pan offset to zero with its (linear) pan animation and
    /// animates the center to target over one second.</summary>
    internal static OrbitState jy(OrbitState m, V3d target, AnimationKind kind, MicroTime now, Unit unitVar)
    {
        var end = now + new MicroTime(1000000000L);
        return OrbitStateModule.withView(new OrbitState(m.hd, m.he, m.hf, m.hg, m.hh, V2d.Zero,
            FSharpOption<Animation<V3d>>.Some(new Animation<V3d>(kind, now, end, m.he, target)),
            FSharpOption<Animation<V2d>>.Some(new Animation<V2d>(AnimationKind.Linear, now, end, m.hi, V2d.Zero)),
            m.hl, m.hm, m.hn, m.ho, true, m.hq, null, m.hs, m.ht, m.hu, m.hv, m.hw, m.hx));
    }

    /// <summary>Drag with the middle button pans, with the right button zooms (target radius).</summary>
    internal static OrbitState kc(OrbitState m, V2i p, int id, V2i start, MouseButtons button, bool midDown, bool rightDown, Unit unitVar)
    {
        var d = new V2d(p - start);
        var pan = midDown ? m.hi + new V2d(-d.X, d.Y) * (0.002 * m.hh) : m.hi;
        var radius = rightDown ? clamp(m.ht.X, m.ht.Y, m.hn * Math.Pow(1.01, d.Y * m.hw)) : m.hn;
        return OrbitStateModule.withView(new OrbitState(m.hd, m.he, m.hf, m.hg, m.hh, pan, m.hj, m.hk, m.hl, m.hm, radius,
            m.ho, m.hp, m.hq.Add(id, Tuple.Create(p, button)), m.hr, m.hs, m.ht, m.hu, m.hv, m.hw, m.hx));
    }
}
