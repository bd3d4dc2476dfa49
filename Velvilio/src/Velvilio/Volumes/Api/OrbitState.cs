using System;
using System.Collections;
using Jallador.Application;
using Jallador.Base;
using Jallador.Rendering;
using FSharp.Data.Adaptive;
using Microsoft.FSharp.Core;

namespace Velvilio.Volumes.Api;

/// <summary>
/// State of the orbit camera. Fields, in constructor order: sky, center, current phi, theta and
/// radius, pan offset, center and pan animations, target phi, theta and radius, dragging, whether
/// the wheel zooms (instead of moving the center), active pointers, time of the last animation
/// step, camera view, radius limits, theta limits, rotation speed, wheel sensitivity, animation rate.
/// </summary>
[Serializable]
public sealed class OrbitState : IEquatable<OrbitState>, IStructuralEquatable
{
    internal readonly V3d hd, he;
    internal readonly double hf, hg, hh;
    internal readonly V2d hi;
    internal readonly FSharpOption<Animation<V3d>> hj;
    internal readonly FSharpOption<Animation<V2d>> hk;
    internal readonly double hl, hm, hn;
    internal readonly bool ho, hp;
    internal readonly MapExt<int, Tuple<V2i, MouseButtons>> hq;
    internal readonly FSharpOption<MicroTime> hr;
    internal readonly CameraView hs;
    internal readonly V2d ht, hu;
    internal readonly double hv, hw, hx;

    public OrbitState(V3d sky, V3d center, double phi, double theta, double radius, V2d pan,
        FSharpOption<Animation<V3d>> centerAnimation, FSharpOption<Animation<V2d>> panAnimation,
        double targetPhi, double targetTheta, double targetRadius, bool dragging, bool wheelZooms,
        MapExt<int, Tuple<V2i, MouseButtons>> pointers, FSharpOption<MicroTime> lastUpdate, CameraView view,
        V2d radiusRange, V2d thetaRange, double rotateSpeed, double sensitivity, double animationRate)
    {
        hd = sky; he = center; hf = phi; hg = theta; hh = radius; hi = pan; hj = centerAnimation; hk = panAnimation;
        hl = targetPhi; hm = targetTheta; hn = targetRadius; ho = dragging; hp = wheelZooms; hq = pointers;
        hr = lastUpdate; hs = view; ht = radiusRange; hu = thetaRange; hv = rotateSpeed; hw = sensitivity; hx = animationRate;
    }

    object[] Fields() => new object[] { hd, he, hf, hg, hh, hi, hj, hk, hl, hm, hn, ho, hp, hq, hr, hs, ht, hu, hv, hw, hx };
    public bool Equals(object obj, IEqualityComparer comp) => obj is OrbitState o && ((IStructuralEquatable)Fields()).Equals(o.Fields(), comp);
    public int GetHashCode(IEqualityComparer comp) => ((IStructuralEquatable)Fields()).GetHashCode(comp);
    public bool Equals(OrbitState other) => Equals(other, LanguagePrimitives.GenericEqualityComparer);
    public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);
    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
}

public static class OrbitStateModule
{
    /// <summary>Recomputes the camera view from center, phi, theta, radius and pan (sky is up).</summary>
    public static OrbitState withView(OrbitState s)
    {
        var offset = new V3d(Math.Cos(s.hg) * Math.Cos(s.hf), Math.Cos(s.hg) * Math.Sin(s.hf), Math.Sin(s.hg)) * s.hh;
        var forward = V3d.Normalize(-offset);
        var right = V3d.Normalize(V3d.Cross(forward, s.hd));
        var shift = right * s.hi.X + V3d.Cross(right, forward) * s.hi.Y;
        var view = CameraView.LookAt(s.he + offset + shift, s.he + shift, s.hd);
        return new OrbitState(s.hd, s.he, s.hf, s.hg, s.hh, s.hi, s.hj, s.hk, s.hl, s.hm, s.hn, s.ho, s.hp, s.hq, s.hr,
            view, s.ht, s.hu, s.hv, s.hw, s.hx);
    }
}

/// <summary>Adaptive mirror of OrbitState for the view: whether a drag is going on.</summary>
public sealed class AdaptiveOrbitState
{
    internal OrbitState __value;
    internal readonly ChangeableValue<bool> _dragging_;

    public AdaptiveOrbitState(OrbitState value)
    {
        __value = value;
        _dragging_ = new ChangeableValue<bool>(value.ho);
    }

    public void Update(OrbitState value)
    {
        __value = value;
        _dragging_.Value = value.ho;
    }
}

/// <summary>How an animation moves from its start to its end value.</summary>
[Serializable]
public sealed class AnimationKind
{
    public int Tag { get; }
    AnimationKind(int tag) { Tag = tag; }
    public static AnimationKind Linear { get; } = new AnimationKind(0);
    public static AnimationKind Exp { get; } = new AnimationKind(1);
}

/// <summary>A value animated from hb to hc between the times gz and ha, shaped by gy.</summary>
[Serializable]
public sealed class Animation<T>
{
    internal readonly AnimationKind gy;
    internal readonly MicroTime gz, ha;
    internal readonly T hb, hc;

    public Animation(AnimationKind kind, MicroTime start, MicroTime end, T from, T to)
    {
        gy = kind; gz = start; ha = end; hb = from; hc = to;
    }
}

public static class Animation
{
    /// <summary>Progress 0..1 of the animation at time fraction t in 0..1.</summary>
    public static double getParameter(AnimationKind kind, double t) =>
        kind.Tag == 0 ? t : (1.0 - Math.Exp(-6.0 * t)) / (1.0 - Math.Exp(-6.0));
}

/// <summary>Messages of the orbit camera; each case's tag is the one OrbitController.update switches on.</summary>
[Serializable]
public class OrbitMessage
{
    public int Tag { get; }
    internal OrbitMessage(int tag) { Tag = tag; }

    public static OrbitMessage NewPointerDown(int id, MouseButtons button, bool isTouch, V2i pos) => new PointerDown(id, button, isTouch, pos);
    public static OrbitMessage NewPointerUp(int id, bool isTouch, V2i pos) => new PointerUp(id, isTouch, pos);
    public static OrbitMessage NewPointerMove(int id, MouseButtons button, bool isTouch, V2i pos) => new PointerMove(id, button, isTouch, pos);
    public static OrbitMessage NewWheel(bool shift, V2d delta) => new Wheel(shift, delta);
    public static OrbitMessage Rendered { get; } = new OrbitMessage(4);
    public static OrbitMessage NewSetTargetCenter(AnimationKind kind, V3d center) => new SetTargetCenter(kind, center);
    public static OrbitMessage Nothing { get; } = new OrbitMessage(16);

    public sealed class PointerDown(int id, MouseButtons button, bool isTouch, V2i pos) : OrbitMessage(0)
    { internal readonly int _id = id; internal readonly MouseButtons _button = button; internal readonly bool _isTouch = isTouch; internal readonly V2i _pos = pos; }
    public sealed class PointerUp(int id, bool isTouch, V2i pos) : OrbitMessage(1)
    { internal readonly int _id = id; internal readonly bool _isTouch = isTouch; internal readonly V2i _pos = pos; }
    public sealed class PointerMove(int id, MouseButtons button, bool isTouch, V2i pos) : OrbitMessage(2)
    { internal readonly int _id = id; internal readonly MouseButtons _button = button; internal readonly bool _isTouch = isTouch; internal readonly V2i item4 = pos; }
    public sealed class Wheel(bool shift, V2d delta) : OrbitMessage(3)
    { internal readonly bool _shift = shift; internal readonly V2d _delta = delta; }
    public sealed class SetTargetCenter(AnimationKind kind, V3d center) : OrbitMessage(5)
    { internal readonly AnimationKind item1 = kind; internal readonly V3d item2 = center; }
    public sealed class SetTargetPhi(double value) : OrbitMessage(6) { internal readonly double item = value; }
    public sealed class SetTargetTheta(double value) : OrbitMessage(7) { internal readonly double item = value; }
    public sealed class SetTargetRadius(double value) : OrbitMessage(8) { internal readonly double item = value; }
    public sealed class SetPhi(double value) : OrbitMessage(9) { internal readonly double item = value; }
    public sealed class SetTheta(double value) : OrbitMessage(10) { internal readonly double item = value; }
    public sealed class SetRadius(double value) : OrbitMessage(11) { internal readonly double item = value; }
    public sealed class SetCenter(V3d value) : OrbitMessage(12) { internal readonly V3d item = value; }
    public sealed class Set(V3d center, double phi, double theta, double radius) : OrbitMessage(13)
    { internal readonly V3d _center = center; internal readonly double _phi = phi, _theta = theta, _radius = radius; }
    public sealed class SetTarget(V3d center, double phi, double theta, double radius) : OrbitMessage(14)
    { internal readonly V3d _center = center; internal readonly double _phi = phi, _theta = theta, _radius = radius; }
    public sealed class UpdateCenter(V3d value) : OrbitMessage(15) { internal readonly V3d item = value; }
}
