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
        OrbitStateModule.withView(new OrbitState(m.sky, center, phi, theta, radius, pan, centerAnimation, panAnimation,
            m.targetPhi, m.targetTheta, m.targetRadius, m.dragging, m.wheelZooms, m.pointers, m.lastUpdate, m.view, m.radiusRange, m.thetaRange, m.rotateSpeed, m.sensitivity, m.animationRate));

    /// <summary>Moves current phi by the share t of the distance delta to its target; snaps when close.</summary>
    internal static OrbitState easePhi(double delta, double t, OrbitState m, Unit unitVar) =>
        With(m, m.center, Math.Abs(delta) < 1e-4 ? m.phi + delta : m.phi + delta * t, m.theta, m.radius, m.pan, m.centerAnimation, m.panAnimation);

    internal static OrbitState easeTheta(double delta, double t, OrbitState m, Unit unitVar) =>
        With(m, m.center, m.phi, Math.Abs(delta) < 1e-4 ? m.targetTheta : m.theta + delta * t, m.radius, m.pan, m.centerAnimation, m.panAnimation);

    internal static OrbitState easeRadius(double delta, double t, OrbitState m, Unit unitVar) =>
        With(m, m.center, m.phi, m.theta, Math.Abs(delta) < 1e-4 ? m.targetRadius : m.radius + delta * t, m.pan, m.centerAnimation, m.panAnimation);

    /// <summary>Steps the center toward the animation's end by the rate t; ends it when close.</summary>
    internal static OrbitState stepCenterByRate(double t, OrbitState m, Animation<V3d> a, V3d pan, double length, Unit unitVar) =>
        length < 1e-4 ? With(m, a.to, m.phi, m.theta, m.radius, m.pan, null, m.panAnimation)
                      : With(m, m.center + pan * t, m.phi, m.theta, m.radius, m.pan, m.centerAnimation, m.panAnimation);

    /// <summary>Sets the center to the animation's value at time now; ends it after its end time.</summary>
    internal static OrbitState stepCenterByTime(MicroTime now, OrbitState m, Animation<V3d> a, Unit unitVar)
    {
        double p = (now - a.start) / (a.end - a.start);
        if (p >= 1.0) return With(m, a.to, m.phi, m.theta, m.radius, m.pan, null, m.panAnimation);
        return With(m, a.from + (a.to - a.from) * Animation.getParameter(a.kind, clamp(0.0, 1.0, p)), m.phi, m.theta, m.radius, m.pan, m.centerAnimation, m.panAnimation);
    }

    internal static OrbitState stepPanByRate(double t, OrbitState m, Animation<V2d> a, V2d pan, double length, Unit unitVar) =>
        length < 1e-4 ? With(m, m.center, m.phi, m.theta, m.radius, a.to, m.centerAnimation, null)
                      : With(m, m.center, m.phi, m.theta, m.radius, m.pan + pan * t, m.centerAnimation, m.panAnimation);

    internal static OrbitState stepPanByTime(MicroTime now, OrbitState m, Animation<V2d> a, Unit unitVar)
    {
        double p = (now - a.start) / (a.end - a.start);
        if (p >= 1.0) return With(m, m.center, m.phi, m.theta, m.radius, a.to, m.centerAnimation, null);
        return With(m, m.center, m.phi, m.theta, m.radius, a.from + (a.to - a.from) * Animation.getParameter(a.kind, clamp(0.0, 1.0, p)), m.centerAnimation, m.panAnimation);
    }

    /// <summary>As setTarget: sets the pan offset to zero with its (linear) pan animation and
    /// animates the center to target over one second.</summary>
    internal static OrbitState setTargetCenterResettingPan(OrbitState m, V3d target, AnimationKind kind, MicroTime now, Unit unitVar)
    {
        var end = now + new MicroTime(1000000000L);
        return OrbitStateModule.withView(new OrbitState(m.sky, m.center, m.phi, m.theta, m.radius, V2d.Zero,
            FSharpOption<Animation<V3d>>.Some(new Animation<V3d>(kind, now, end, m.center, target)),
            FSharpOption<Animation<V2d>>.Some(new Animation<V2d>(AnimationKind.Linear, now, end, m.pan, V2d.Zero)),
            m.targetPhi, m.targetTheta, m.targetRadius, m.dragging, true, m.pointers, null, m.view, m.radiusRange, m.thetaRange, m.rotateSpeed, m.sensitivity, m.animationRate));
    }

    /// <summary>Drag with the middle button pans, with the right button zooms (target radius).</summary>
    internal static OrbitState panOrZoom(OrbitState m, V2i p, int id, V2i start, MouseButtons button, bool midDown, bool rightDown, Unit unitVar)
    {
        var d = new V2d(p - start);
        var pan = midDown ? m.pan + new V2d(-d.X, d.Y) * (0.002 * m.radius) : m.pan;
        var radius = rightDown ? clamp(m.radiusRange.X, m.radiusRange.Y, m.targetRadius * Math.Pow(1.01, d.Y * m.sensitivity)) : m.targetRadius;
        return OrbitStateModule.withView(new OrbitState(m.sky, m.center, m.phi, m.theta, m.radius, pan, m.centerAnimation, m.panAnimation, m.targetPhi, m.targetTheta, radius,
            m.dragging, m.wheelZooms, m.pointers.Add(id, Tuple.Create(p, button)), m.lastUpdate, m.view, m.radiusRange, m.thetaRange, m.rotateSpeed, m.sensitivity, m.animationRate));
    }
}
