/*
 * Holds the orbit camera's state as an immutable record and derives its camera view from it. It
 * also mirrors the dragging flag into an adaptive cell, and defines timed animations and the
 * message cases that drive the camera. OrbitStateModule.withView reads center, phi, theta, radius,
 * pan and sky and returns a copy with a freshly built view. Because the view is stored rather than
 * computed on read, a change to any of those fields reaches the view only after a later withView
 * call. AdaptiveOrbitState keeps the latest OrbitState but exposes only its dragging flag as a
 * changeable value.
 */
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
    internal readonly V3d sky, center;
    internal readonly double phi, theta, radius;
    internal readonly V2d pan;
    internal readonly FSharpOption<Animation<V3d>> centerAnimation;
    internal readonly FSharpOption<Animation<V2d>> panAnimation;
    internal readonly double targetPhi, targetTheta, targetRadius;
    internal readonly bool dragging, wheelZooms;
    internal readonly MapExt<int, Tuple<V2i, MouseButtons>> pointers;
    internal readonly FSharpOption<MicroTime> lastUpdate;
    internal readonly CameraView view;
    internal readonly V2d radiusRange, thetaRange;
    internal readonly double rotateSpeed, sensitivity, animationRate;

    /// <summary>
    /// Copies every argument as given, with no clamping of phi, theta or radius to their ranges and
    /// no rebuild of view. The caller must pass a matching view or run the result through withView.
    /// </summary>
    public OrbitState(V3d sky, V3d center, double phi, double theta, double radius, V2d pan,
        FSharpOption<Animation<V3d>> centerAnimation, FSharpOption<Animation<V2d>> panAnimation,
        double targetPhi, double targetTheta, double targetRadius, bool dragging, bool wheelZooms,
        MapExt<int, Tuple<V2i, MouseButtons>> pointers, FSharpOption<MicroTime> lastUpdate, CameraView view,
        V2d radiusRange, V2d thetaRange, double rotateSpeed, double sensitivity, double animationRate)
    {
        this.sky = sky; this.center = center; this.phi = phi; this.theta = theta; this.radius = radius; this.pan = pan;
        this.centerAnimation = centerAnimation; this.panAnimation = panAnimation;
        this.targetPhi = targetPhi; this.targetTheta = targetTheta; this.targetRadius = targetRadius;
        this.dragging = dragging; this.wheelZooms = wheelZooms; this.pointers = pointers; this.lastUpdate = lastUpdate;
        this.view = view; this.radiusRange = radiusRange; this.thetaRange = thetaRange;
        this.rotateSpeed = rotateSpeed; this.sensitivity = sensitivity; this.animationRate = animationRate;
    }

    /// <summary>
    /// Equality and hashing compare this array position by position. A field left out of it is
    /// ignored by both, and the order must match on both sides.
    /// </summary>
    object[] Fields() => new object[] { sky, center, phi, theta, radius, pan, centerAnimation, panAnimation,
        targetPhi, targetTheta, targetRadius, dragging, wheelZooms, pointers, lastUpdate, view, radiusRange, thetaRange,
        rotateSpeed, sensitivity, animationRate };
    /// <summary>
    /// A null or non-OrbitState argument fails the type test and yields false. Otherwise the two
    /// arrays are compared element by element, with comp applied to each field.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) => obj is OrbitState o && ((IStructuralEquatable)Fields()).Equals(o.Fields(), comp);
    public int GetHashCode(IEqualityComparer comp) => ((IStructuralEquatable)Fields()).GetHashCode(comp);
    /// <summary>
    /// Both typed and untyped equality and the hash go through the same generic comparer and the
    /// same field array, so equal states hash alike.
    /// </summary>
    public bool Equals(OrbitState other) => Equals(other, LanguagePrimitives.GenericEqualityComparer);
    public override bool Equals(object obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);
    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
}

public static class OrbitStateModule
{
    /// <summary>Recomputes the camera view from center, phi, theta, radius and pan (sky is up).</summary>
    public static OrbitState withView(OrbitState s)
    {
        // Point on a sphere around center, with theta as elevation from the xy plane and phi as
        // the angle around z. For example, phi 0, theta 0 and radius 2 give offset (2,0,0).
        var offset = new V3d(Math.Cos(s.theta) * Math.Cos(s.phi), Math.Cos(s.theta) * Math.Sin(s.phi), Math.Sin(s.theta)) * s.radius;
        var forward = V3d.Normalize(-offset);
        // Continuing the example, forward (-1,0,0) crossed with sky (0,0,1) gives right (0,1,0).
        // When forward is parallel to sky, or radius is 0, the cross product is zero and right has
        // no direction.
        var right = V3d.Normalize(V3d.Cross(forward, s.sky));
        // Pan moves along right (X) and along the camera's up, cross(right, forward) (Y). In the
        // example that up is (0,0,1), so pan (1,0) shifts by (0,1,0).
        var shift = right * s.pan.X + V3d.Cross(right, forward) * s.pan.Y;
        // Eye and target are shifted by the same amount, so pan slides the camera sideways without
        // changing where it looks relative to the orbit.
        var view = CameraView.LookAt(s.center + offset + shift, s.center + shift, s.sky);
        // Only view is replaced; every other field is carried over unchanged.
        return new OrbitState(s.sky, s.center, s.phi, s.theta, s.radius, s.pan, s.centerAnimation, s.panAnimation,
            s.targetPhi, s.targetTheta, s.targetRadius, s.dragging, s.wheelZooms, s.pointers, s.lastUpdate,
            view, s.radiusRange, s.thetaRange, s.rotateSpeed, s.sensitivity, s.animationRate);
    }
}

/// <summary>Adaptive mirror of OrbitState for the view: whether a drag is going on.</summary>
public sealed class AdaptiveOrbitState
{
    internal OrbitState __value;
    /// <summary>
    /// Dragging is the only field with change notification. Everything else is read from __value,
    /// which notifies no one when replaced.
    /// </summary>
    internal readonly ChangeableValue<bool> _dragging_;

    public AdaptiveOrbitState(OrbitState value)
    {
        __value = value;
        _dragging_ = new ChangeableValue<bool>(value.dragging);
    }

    public void Update(OrbitState value)
    {
        __value = value;
        // __value is swapped first, so anything reacting to the dragging change sees the matching
        // full state.
        _dragging_.Value = value.dragging;
    }
}

/// <summary>How an animation moves from its start to its end value.</summary>
[Serializable]
public sealed class AnimationKind
{
    public int Tag { get; }
    /// <summary>
    /// The constructor is private, so Linear (tag 0) and Exp (tag 1) are the only instances created
    /// here, and callers tell them apart by Tag.
    /// </summary>
    AnimationKind(int tag) { Tag = tag; }
    public static AnimationKind Linear { get; } = new AnimationKind(0);
    public static AnimationKind Exp { get; } = new AnimationKind(1);
}

/// <summary>A value animated from <c>from</c> to <c>to</c> between the times start and end, shaped by kind.</summary>
[Serializable]
public sealed class Animation<T>
{
    internal readonly AnimationKind kind;
    internal readonly MicroTime start, end;
    internal readonly T from, to;

    public Animation(AnimationKind kind, MicroTime start, MicroTime end, T from, T to)
    {
        this.kind = kind; this.start = start; this.end = end; this.from = from; this.to = to;
    }
}

/// <summary>
/// Tag 0 returns t unchanged; any other tag uses an exponential ease scaled so that t 0 maps to 0
/// and t 1 maps to 1. For example, t 0.5 gives (1 - e^-3)/(1 - e^-6), about 0.9502/0.9975, or
/// 0.953, so most of the motion happens early. t is not clamped, so values outside 0..1 overshoot.
/// </summary>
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
    /// <summary>
    /// Rendered and Nothing carry no payload and are single shared instances. They are plain
    /// OrbitMessage objects with tags 4 and 16 rather than subclasses.
    /// </summary>
    public static OrbitMessage Rendered { get; } = new OrbitMessage(4);
    public static OrbitMessage NewSetTargetCenter(AnimationKind kind, V3d center) => new SetTargetCenter(kind, center);
    public static OrbitMessage Nothing { get; } = new OrbitMessage(16);

    /// <summary>
    /// Each case with a payload is a nested sealed subclass with a fixed tag. A consumer reads Tag
    /// and then casts to the matching subclass, so two cases must never share a tag.
    /// </summary>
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
    /// <summary>
    /// This case and those after it have no New factory here and are built directly with new.
    /// </summary>
    public sealed class SetTargetPhi(double value) : OrbitMessage(6) { internal readonly double item = value; }
    public sealed class SetTargetTheta(double value) : OrbitMessage(7) { internal readonly double item = value; }
    public sealed class SetTargetRadius(double value) : OrbitMessage(8) { internal readonly double item = value; }
    public sealed class SetPhi(double value) : OrbitMessage(9) { internal readonly double item = value; }
    public sealed class SetTheta(double value) : OrbitMessage(10) { internal readonly double item = value; }
    public sealed class SetRadius(double value) : OrbitMessage(11) { internal readonly double item = value; }
    public sealed class SetCenter(V3d value) : OrbitMessage(12) { internal readonly V3d item = value; }
    /// <summary>
    /// Set and SetTarget carry the same four values and differ only in their tag, 13 versus 14.
    /// </summary>
    public sealed class Set(V3d center, double phi, double theta, double radius) : OrbitMessage(13)
    { internal readonly V3d _center = center; internal readonly double _phi = phi, _theta = theta, _radius = radius; }
    public sealed class SetTarget(V3d center, double phi, double theta, double radius) : OrbitMessage(14)
    { internal readonly V3d _center = center; internal readonly double _phi = phi, _theta = theta, _radius = radius; }
    /// <summary>
    /// UpdateCenter holds a bare center with tag 15, unlike SetCenter's tag 12. Their handling can
    /// therefore differ only through the tag.
    /// </summary>
    public sealed class UpdateCenter(V3d value) : OrbitMessage(15) { internal readonly V3d item = value; }
}
