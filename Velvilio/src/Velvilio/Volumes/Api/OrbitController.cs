/*
 * Runs an Elm-style update for an orbit camera: each message yields an OrbitState built from the
 * previous one, and OrbitStateModule.withView recomputes the view when angles, radius, center or
 * pan change. Input messages mostly move the target angles and radius, and center and pan changes
 * start timed animations. The frame-driven animate step then eases the current values toward those
 * targets and advances the animations, using times from the shared stopwatch. Many messages clear
 * lastUpdate, so the next animate step measures no elapsed time and moves nothing. getAttributes
 * wires pointer, wheel, context-menu and render events to OrbitMessages through small closure
 * classes that carry the caller's mapping function.
 */
using Jallador.Application;
using Jallador.Base;
using Jallador.UI;
using FSharp.Data.Adaptive;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Velvilio.Volumes.Api;

public static partial class OrbitController
{
    /// <summary>
    /// All animation times come from this one Stopwatch, started once in ApiHelpers, so start, end
    /// and now values from different calls can be compared.
    /// </summary>
    internal static Stopwatch sw => global::Importer.Comparison.ApiHelpers.Clock;
    /// <summary>
    /// Returns the same preset on each read: radius 3, looking from (3,0,0) at the origin with z
    /// up.
    /// </summary>
    public static OrbitState initial => global::Importer.Comparison.ApiHelpers.InitialOrbitState;



    /// <summary>
    /// Handles SetTarget, so msg must be that case. The new center animation eases from the current
    /// center with the Exp kind over one second. The pan eases linearly back to zero over the same
    /// second.
    /// </summary>
    internal static OrbitState setTarget(OrbitState model, OrbitMessage msg, Microsoft.FSharp.Core.Unit unitVar)
    {
        OrbitMessage.SetTarget setTarget = (OrbitMessage.SetTarget)msg;
        double _theta = setTarget._theta;
        double _radius = setTarget._radius;
        double _phi = setTarget._phi;
        V3d _center = setTarget._center;
        // C#'s % keeps the sign of the dividend: 7.0 gives about 0.717, and -1.0 stays -1.0.
        // animate's shortest-way difference handles either sign.
        double phi = _phi % Math.Tau;
        MicroTime now = new MicroTime(sw.Elapsed);
        MicroTime end = now + new MicroTime(1000000000L);
        Animation<V3d> centerAnimation = new Animation<V3d>(AnimationKind.Exp, now, end, model.center, _center);
        Animation<V2d> panAnimation = new Animation<V2d>(AnimationKind.Linear, now, end, model.pan, V2d.Zero);
        // The current phi, theta and radius stay as they are; only their targets change, so
        // animate eases toward them frame by frame. Clearing lastUpdate makes the next animate
        // step see a dt of zero.
        return OrbitStateModule.withView(new OrbitState(
            model.sky, model.center,
            model.phi, model.theta, model.radius,
            V2d.Zero, Microsoft.FSharp.Core.FSharpOption<Animation<V3d>>.Some(centerAnimation), Microsoft.FSharp.Core.FSharpOption<Animation<V2d>>.Some(panAnimation),
            phi, _theta, _radius,
            model.dragging, model.wheelZooms, model.pointers, null,
            model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
    }

    /// <summary>
    /// Called by wheelPan only while a center animation is running. It replaces that animation with
    /// one that starts from the point the old one has reached now and ends at the old end point,
    /// moved along the view direction.
    /// </summary>
    internal static OrbitState retargetPan(
        OrbitState model, V2d delta,
        Microsoft.FSharp.Core.FSharpOption<Animation<V3d>> centerAnimation, Microsoft.FSharp.Core.Unit unitVar)
    {
        Animation<V3d> animation = centerAnimation.Value;
        MicroTime now = new MicroTime(sw.Elapsed);
        // The end moves 120 ms past the old end, so quick wheel ticks keep pushing the end out
        // instead of restarting a short animation.
        MicroTime end = animation.end + new MicroTime((long)(120.0 * 1E+06));
        // Example: delta.Y = -2 with sensitivity 1 moves the target one unit along view.Forward. A
        // positive delta.Y moves it backward.
        V3d target = animation.to + (model.view.Forward * -delta.Y * 0.5 * model.sensitivity);
        double num = (now - animation.start) / (animation.end - animation.start);
        // The start point is from before the old animation's start, to after its end, and the
        // eased point in between. model.center itself is left for animate to move.
        V3d center =
        num < 0.0 ? animation.from :
        num > 1.0 ? animation.to :
                    animation.from + ((animation.to - animation.from) * Animation.getParameter(animation.kind, num));

        animation = new Animation<V3d>(AnimationKind.Exp, now, end, center, target);
        return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, Microsoft.FSharp.Core.FSharpOption<Animation<V3d>>.Some(animation), model.panAnimation, model.targetPhi, model.targetTheta, model.targetRadius, model.dragging, model.wheelZooms, model.pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
    }

    /// <summary>
    /// Mouse-wheel movement of the center. A running center animation is retargeted. Otherwise a
    /// new 120 ms Exp animation is started from the center to a point shifted along view.Forward by
    /// -delta.Y × 0.5 × sensitivity.
    /// </summary>
    internal static OrbitState wheelPan(OrbitState model, V2d delta, Microsoft.FSharp.Core.Unit unitVar)
    {
        Microsoft.FSharp.Core.FSharpOption<Animation<V3d>> centerAnimation = model.centerAnimation;
        {
            if (centerAnimation != null)
            {
                return OrbitController.retargetPan(model, delta, centerAnimation, null);
            }
            else
            {
                MicroTime now = new MicroTime(sw.Elapsed);
                V3d newCenter = model.center + (model.view.Forward * -delta.Y * 0.5 * model.sensitivity);
                var animation = new Animation<V3d>(AnimationKind.Exp, now, now + new MicroTime((long)(120.0 * 1E+06)), model.center, newCenter);
                return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, Microsoft.FSharp.Core.FSharpOption<Animation<V3d>>.Some(animation), model.panAnimation, model.targetPhi, model.targetTheta, model.targetRadius, model.dragging, model.wheelZooms, model.pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
        }
    }


    /// <summary>
    /// One-pointer drag rotation. The pixel offset from the pointer's last recorded position
    /// changes only the target angles, and animate eases the camera after them. targetPhi is
    /// wrapped with % and targetTheta is clamped to thetaRange.
    /// </summary>
    internal static OrbitState rotate(OrbitState model, V2i p, int id, V2i start, MouseButtons button, Microsoft.FSharp.Core.Unit unitVar)
    {
        V2i d = p - start;
        // Example: with rotateSpeed 1, a 10-pixel move to the right gives dPhi = -0.1 rad, and 10
        // pixels down gives dTheta = +0.1.
        double dPhi = d.X * -0.01 * model.rotateSpeed;
        double dTheta = d.Y * 0.01 * model.rotateSpeed;
        // Storing p as the pointer's position makes the next move measure its offset from here, so
        // each move rotates only by its own step.
        MapExt<int, global::System.Tuple<V2i, MouseButtons>> pointers = model.pointers.Add(id, new(p, button));
        return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, (model.targetPhi + dPhi) % Math.Tau, OrbitController.clamp(model.thetaRange.X, model.thetaRange.Y, model.targetTheta + dTheta), model.targetRadius, model.dragging, model.wheelZooms, pointers, model.lastUpdate, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
    }


    /// <summary>
    /// Two-pointer gesture: the change in finger spacing zooms and the moving finger's motion
    /// rotates. The button is kept from the stored pointer.
    /// </summary>
    internal static OrbitState pinch(
        OrbitState model, V2i p, int id,
        Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<V2i, MouseButtons>> pointer, Microsoft.FSharp.Core.Unit unitVar)
    {
        V2i start = pointer.Value.Item1;
        MouseButtons mouseButtons = pointer.Value.Item2;
        // OtherPointer picks the first entry whose id differs, which with exactly two pointers is
        // the other finger.
        global::System.Tuple<int, global::System.Tuple<V2i, MouseButtons>> other = global::Microsoft.FSharp.Collections.SeqModule.Find<global::System.Tuple<int, global::System.Tuple<V2i, MouseButtons>>>(new OtherPointer(id), global::Jallador.Base.MapExtModule.ToSeq<int, global::System.Tuple<V2i, MouseButtons>>(model.pointers));
        V2i otherPos = other.Item2.Item1;
        // Ratio of the new to the old distance from the other finger. Example: other finger at
        // (0,0), start at (100,0), p at (200,0) gives scale 2, so the target radius halves and the
        // camera zooms in.
        double scale = (p - otherPos).Length / (start - otherPos).Length;
        double newTargetRadius = OrbitController.clamp(model.radiusRange.X, model.radiusRange.Y, model.targetRadius / scale);
        // Half of the finger's motion turns the camera, on the same 0.01 rad per pixel scale as
        // rotate.
        V2d d = 0.5 * new V2d(p - start);
        double dPhi = d.X * -0.01 * model.rotateSpeed;
        double dTheta = d.Y * 0.01 * model.rotateSpeed;
        MapExt<int, global::System.Tuple<V2i, MouseButtons>> pointers = model.pointers.Add(id, new global::System.Tuple<V2i, MouseButtons>(p, mouseButtons));
        return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, (model.targetPhi + dPhi) % Math.Tau, OrbitController.clamp(model.thetaRange.X, model.thetaRange.Y, model.targetTheta + dTheta), newTargetRadius, model.dragging, model.wheelZooms, pointers, model.lastUpdate, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
    }

    /// <summary>
    /// Per-frame step. It derives an easing share from the time since the last frame, eases phi,
    /// theta and radius toward their targets, then advances the center animation and then the pan
    /// animation.
    /// </summary>
    internal static OrbitState animate(OrbitState model, Microsoft.FSharp.Core.Unit unitVar)
    {
        double num = (model.targetPhi - model.phi) % Math.Tau;
        // Maps the wrapped difference into [-π, π] so phi turns the short way. Example: target 0.1
        // and phi 6.2 give num = -6.1, which becomes 2π - 6.1 ≈ 0.18, a small forward turn.
        double dPhi = (num < -Math.PI) ? (Math.Tau + num) : ((num > Math.PI) ? (num - Math.Tau) : num);
        double dTheta = model.targetTheta - model.theta;
        double dRadius = model.targetRadius - model.radius;
        MicroTime now = new MicroTime(sw.Elapsed);
        MicroTime dt;
        Microsoft.FSharp.Core.FSharpOption<MicroTime> lastUpdate = model.lastUpdate;
        if (lastUpdate == null)
        {
            dt = new MicroTime(0L);
        }
        else
        {
            dt = now - lastUpdate.Value;
        }
        // With animationRate 1, a 50 ms frame gives t = 1 and a 16 ms frame about 0.32. The clamp
        // keeps a long pause from overshooting the target.
        double t = model.animationRate * (dt.TotalNanoseconds / 1E+09) / 0.05;
        double t2;
        // The first frame after lastUpdate was cleared has dt = 0, so t2 is 0 and nothing moves on
        // that frame.
        if (dt.TotalNanoseconds / 1E+09 > 0.0)
        {
            t2 = OrbitController.clamp(0.0, 1.0, t);
        }
        else
        {
            t2 = 0.0;
        }
        // lastUpdate is set to now so that the next frame measures its dt from this one.
        OrbitState model2 = new OrbitState(
            model.sky, model.center,
            model.phi, model.theta, model.radius,
            model.pan, model.centerAnimation, model.panAnimation,
            model.targetPhi, model.targetTheta, model.targetRadius,
            model.dragging, model.wheelZooms, model.pointers,
            Microsoft.FSharp.Core.FSharpOption<MicroTime>.Some(now), model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate);
        OrbitState model3;
        // Each ease reads the state left by the previous one. The helpers snap to the target once
        // the remaining gap is below 1e-4.
        if (Math.Abs(dPhi) > 0.0)
        {
            model3 = OrbitController.easePhi(dPhi, t2, model2, null);
        }
        else
        {
            model3 = model2;
        }
        OrbitState model4;
        if (Math.Abs(dTheta) > 0.0)
        {
            model4 = OrbitController.easeTheta(dTheta, t2, model3, null);
        }
        else
        {
            model4 = model3;
        }
        OrbitState model5;
        if (Math.Abs(dRadius) > 0.0)
        {
            model5 = OrbitController.easeRadius(dRadius, t2, model4, null);
        }
        else
        {
            model5 = model4;
        }
        OrbitState orbitState = model5;
        Microsoft.FSharp.Core.FSharpOption<Animation<V3d>> centerAnimation = orbitState.centerAnimation;
        Microsoft.FSharp.Core.FSharpOption<Animation<V2d>> panAnimation = orbitState.panAnimation;
        if (centerAnimation != null)
        {
            // The center animation advances only while no pan animation is pending. Otherwise it
            // waits and logs a line. Because setTarget gives both animations the same start and
            // end, by the time the pan animation finishes the center's clock has also run out, and
            // its next time-based step sets the center directly to its end.
            if (panAnimation == null)
            {
                Animation<V3d> animation = centerAnimation.Value;
                V3d pan = animation.to - orbitState.center;
                double length = pan.Length;
                // Kind tag 4 steps by rate: the center moves the share t2 of its remaining
                // distance each frame. Every other kind follows the animation's clock through
                // stepCenterByTime.
                if (animation.kind.Tag == 4)
                {
                    model = OrbitController.stepCenterByRate(t2, orbitState, animation, pan, length, null);
                }
                else
                {
                    // On the clock path, a zero remaining distance ends the animation without
                    // moving the center.
                    if (length > 0.0)
                    {
                        model = OrbitController.stepCenterByTime(now, orbitState, animation, null);
                    }
                    else
                    {
                        model = new OrbitState(orbitState.sky, orbitState.center, orbitState.phi, orbitState.theta, orbitState.radius, orbitState.pan, null, orbitState.panAnimation, orbitState.targetPhi, orbitState.targetTheta, orbitState.targetRadius, orbitState.dragging, orbitState.wheelZooms, orbitState.pointers, orbitState.lastUpdate, orbitState.view, orbitState.radiusRange, orbitState.thetaRange, orbitState.rotateSpeed, orbitState.sensitivity, orbitState.animationRate);
                    }
                }
            }
            else
            {
                Report.Line("pan anim blocked");
                model = orbitState;
            }
        }
        else
        {
            model = orbitState;
        }
        // The pan animation is read from the state after the center step and advances with the
        // same choice between rate and clock.
        panAnimation = model.panAnimation;
        if (panAnimation != null)
        {
            Animation<V2d> animation2 = panAnimation.Value;
            V2d pan2 = animation2.to - model.pan;
            double length2 = pan2.Length;
            if (animation2.kind.Tag == 4)
            {
                return OrbitController.stepPanByRate(t2, model, animation2, pan2, length2, null);
            }
            else
            {
                if (length2 > 0.0)
                {
                    return OrbitController.stepPanByTime(now, model, animation2, null);
                }
                else
                {
                    Report.Line("finished pan animation");
                    return new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, null, model.targetPhi, model.targetTheta, model.targetRadius, model.dragging, model.wheelZooms, model.pointers, model.lastUpdate, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate);
                }
            }
        }
        return model;
    }

    /// <summary>
    /// Dispatches on the message tag. Each case builds the next state, and the cases that change
    /// angles, radius, center or pan recompute the view through withView.
    /// </summary>
    public static OrbitState update(
        OrbitState model, OrbitMessage msg)
    {
        switch (msg.Tag)
        {
            case 0:
            {
                OrbitMessage.PointerDown pointerDown = (OrbitMessage.PointerDown)msg;
                V2i _pos = pointerDown._pos;
                int _id = pointerDown._id;
                MouseButtons _button = pointerDown._button;
                var tuple = new global::System.Tuple<V2i, MouseButtons>(_pos, _button);
                // Pointer down only records the pointer at its position with its buttons and sets
                // dragging. It moves nothing. Moves are measured from this position.
                return new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation,
                    model.targetPhi, model.targetTheta, model.targetRadius, true, model.wheelZooms, model.pointers.Add(_id, tuple), null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate);
            }
            case 1:
            {
                OrbitMessage.PointerUp pointerUp = (OrbitMessage.PointerUp)msg;
                int id = pointerUp._id;
                MapExt<int, global::System.Tuple<V2i, MouseButtons>> pointers = model.pointers.Remove(id);
                // dragging stays true while any pointer remains, so move events keep arriving
                // during the second finger of a pinch.
                return new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, model.targetPhi, model.targetTheta, model.targetRadius, !global::Jallador.Base.MapExtModule.IsEmpty<int, global::System.Tuple<V2i, MouseButtons>>(pointers), model.wheelZooms, pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate);
            }
            case 2:
            {
                OrbitMessage.PointerMove pointerMove = (OrbitMessage.PointerMove)msg;
                V2i pos = pointerMove.item4;
                bool isTouch = pointerMove._isTouch;
                int id2 = pointerMove._id;
                // Switches on the pointer count minus one: one pointer drags and two pointers
                // pinch. Zero pointers, three or more, or an id not recorded at pointer down leave
                // the state unchanged.
                int num3 = model.pointers.Count - 1;
                switch (num3)
                {
                    case 0:
                        {
                            Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<V2i, MouseButtons>> pointer = global::Jallador.Base.MapExtModule.TryFind<int, global::System.Tuple<V2i, MouseButtons>>(id2, model.pointers);
                            if (pointer != null)
                            {
                                V2i start = pointer.Value.Item1;
                                MouseButtons buttons = pointer.Value.Item2;
                                // The buttons come from the stored pointer, set at pointer down
                                // and carried along by each move. Bit 1 is the left button, 4 the
                                // middle and 2 the right.
                                bool leftDown = !(((int)buttons & 1) == 0);
                                bool midDown = !(((int)buttons & 4) == 0);
                                bool rightDown = !(((int)buttons & 2) == 0);
                                // Touch or the left button rotates. Otherwise the middle button
                                // pans and the right button zooms, and both apply together if both
                                // are held.
                                if (isTouch || leftDown)
                                {
                                    return OrbitController.rotate(model, pos, id2, start, buttons, null);
                                }
                                else
                                {
                                    return OrbitController.panOrZoom(model, pos, id2, start, buttons, midDown, rightDown, null);
                                }
                            }
                            break;
                        }
                    case 1:
                        {
                            Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<V2i, MouseButtons>> pointer = global::Jallador.Base.MapExtModule.TryFind<int, global::System.Tuple<V2i, MouseButtons>>(id2, model.pointers);
                            if (pointer != null)
                            {
                                return OrbitController.pinch(model, pos, id2, pointer, null);
                            }
                            break;
                        }
                }
                return model;
            }
            case 3:
            {
                OrbitMessage.Wheel wheel = (OrbitMessage.Wheel)msg;
                bool shift = wheel._shift;
                V2d delta = wheel._delta;
                // Zoom multiplies the target radius by 1.1 to the power delta.Y × sensitivity,
                // clamped to radiusRange. Example: delta.Y = 1 with sensitivity 1 gives a radius
                // 1.1 times larger.
                if (shift || model.wheelZooms)
                {
                    double t = delta.Y * model.sensitivity;
                    return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation,
                        model.targetPhi, model.targetTheta, OrbitController.clamp(model.radiusRange.X, model.radiusRange.Y, model.targetRadius * global::Jallador.Base.Fun.Power(1.1, t)), model.dragging, model.wheelZooms, model.pointers, model.lastUpdate, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
                }
                else
                {
                    // Without shift, and while wheelZooms is off, the wheel moves the center along
                    // the view direction instead of zooming.
                    return OrbitController.wheelPan(model, delta, null);
                }
            }
            case 4:
                return OrbitController.animate(model, null);
            case 5:
            {
                OrbitMessage.SetTargetCenter setTargetCenter = (OrbitMessage.SetTargetCenter)msg;
                V3d target = setTargetCenter.item2;
                AnimationKind kind = setTargetCenter.item1;
                MicroTime now = new MicroTime(sw.Elapsed);
                // When pan is nearly zero, only the center animates. Otherwise pan is also
                // animated back to zero. Both branches set wheelZooms, so later wheel input zooms
                // instead of moving the center.
                if (model.pan.IsTiny)
                {
                    Animation<V3d> animation = new Animation<V3d>(kind, now, now + new MicroTime(1000000000L), model.center, target);
                    return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, Microsoft.FSharp.Core.FSharpOption<Animation<V3d>>.Some(animation), model.panAnimation, model.targetPhi, model.targetTheta, model.targetRadius, model.dragging, true, model.pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
                }
                return OrbitController.setTargetCenterResettingPan(model, target, kind, now, null);
            }
            case 6:
            {
                OrbitMessage.SetTargetPhi setTargetPhi = (OrbitMessage.SetTargetPhi)msg;
                double targetPhi = setTargetPhi.item;
                double targetPhi2 = targetPhi % Math.Tau;
                // The phi target is wrapped with % in the same way as in setTarget, and lastUpdate
                // is cleared so easing restarts with a dt of zero.
                return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, targetPhi2, model.targetTheta, model.targetRadius, model.dragging, model.wheelZooms, model.pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 7:
            {
                OrbitMessage.SetTargetTheta setTargetTheta = (OrbitMessage.SetTargetTheta)msg;
                double targetTheta = setTargetTheta.item;
                // Theta and radius targets are clamped to their ranges. The direct Set messages
                // below do not clamp.
                return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, model.targetPhi, OrbitController.clamp(model.thetaRange.X, model.thetaRange.Y, targetTheta), model.targetRadius, model.dragging, model.wheelZooms, model.pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 8:
            {
                OrbitMessage.SetTargetRadius setTargetRadius = (OrbitMessage.SetTargetRadius)msg;
                double targetRadius = setTargetRadius.item;
                return OrbitStateModule.withView(new OrbitState(model.sky, model.center, model.phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, model.targetPhi, model.targetTheta, OrbitController.clamp(model.radiusRange.X, model.radiusRange.Y, targetRadius), model.dragging, model.wheelZooms, model.pointers, null, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 9:
            {
                OrbitMessage.SetPhi setPhi = (OrbitMessage.SetPhi)msg;
                double phi = setPhi.item % Math.Tau;
                // Setting both the current and the target value makes the change immediate:
                // animate sees no gap and eases nothing.
                return OrbitStateModule.withView(new OrbitState(model.sky, model.center, phi, model.theta, model.radius, model.pan, model.centerAnimation, model.panAnimation, phi, model.targetTheta, model.targetRadius, model.dragging, model.wheelZooms, model.pointers, model.lastUpdate, model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 10:
            {
                OrbitMessage.SetTheta setTheta = (OrbitMessage.SetTheta)msg;
                double theta = setTheta.item;
                return OrbitStateModule.withView(new OrbitState(
                    model.sky, model.center,
                    model.phi, theta, model.radius,
                    model.pan, model.centerAnimation, model.panAnimation,
                    model.targetPhi, theta, model.targetRadius,
                    model.dragging, model.wheelZooms, model.pointers, model.lastUpdate,
                    model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 11:
            {
                OrbitMessage.SetRadius setRadius = (OrbitMessage.SetRadius)msg;
                double radius = setRadius.item;
                return OrbitStateModule.withView(new OrbitState(
                    model.sky, model.center,
                    model.phi, model.theta, radius,
                    model.pan, model.centerAnimation, model.panAnimation,
                    model.targetPhi, model.targetTheta, radius,
                    model.dragging, model.wheelZooms, model.pointers, model.lastUpdate,
                    model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 12:
            {
                OrbitMessage.SetCenter setCenter = (OrbitMessage.SetCenter)msg;
                V3d center = setCenter.item;
                // Jumping the center cancels any running center animation, so animate does not
                // pull the center back toward the old target.
                return OrbitStateModule.withView(new OrbitState(
                    model.sky, center,
                    model.phi, model.theta, model.radius,
                    model.pan, null, model.panAnimation,
                    model.targetPhi, model.targetTheta, model.targetRadius,
                    model.dragging, model.wheelZooms, model.pointers, model.lastUpdate,
                    model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            case 14:
                return setTarget(model, msg, null);
            case 15:
            {
                OrbitMessage.UpdateCenter updateCenter = (OrbitMessage.UpdateCenter)msg;
                V3d center = updateCenter.item;
                V3d location = model.view.Location;
                // The radius becomes the distance from the current eye location to the new center,
                // so the new orbit keeps that distance. Pan is zeroed and the center animation is
                // dropped.
                double radius = (center - location).Length;
                return OrbitStateModule.withView(new OrbitState(
                    model.sky, center,
                    model.phi, model.theta, radius,
                    V2d.Zero, null, model.panAnimation,
                    model.targetPhi, model.targetTheta, radius,
                    model.dragging, model.wheelZooms, model.pointers, model.lastUpdate,
                    model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
            // This tag returns the state unchanged.
            case 16:
                return model;
            // Every tag not matched above, 13 included, lands here and is cast to Set. All values
            // jump at once, the targets equal the new values, and the pan and both animations are
            // cleared.
            default:
            {
                OrbitMessage.Set set = (OrbitMessage.Set)msg;
                double _theta = set._theta;
                double _radius = set._radius;
                double _phi = set._phi;
                V3d _center = set._center;
                double phi = _phi % Math.Tau;
                return OrbitStateModule.withView(new OrbitState(
                    model.sky, _center,
                    phi, _theta, _radius,
                    V2d.Zero, null, null,
                    phi, _theta, _radius,
                    model.dragging, model.wheelZooms, model.pointers, null,
                    model.view, model.radiusRange, model.thetaRange, model.rotateSpeed, model.sensitivity, model.animationRate));
            }
        }
    }

    /// <summary>
    /// Builds the generator that RenderedEvent passes to Seq.Delay. args are not used.
    /// </summary>
    internal static global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, global::System.Collections.Generic.IEnumerable<msg>> renderedMessages<msg>(
        global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping, Microsoft.FSharp.Collections.FSharpList<string> args)
    {
        return new RenderedMessages<msg>(mapping);
    }


    /// <summary>
    /// Collects the camera's event attributes. Pointer down sets pointer capture and pointer up
    /// releases it. The context menu maps to Nothing, each render to Rendered, and the wheel to a
    /// Wheel message. Each handler maps its OrbitMessage through mapping.
    /// </summary>
    public static global::Jallador.UI.AttributeMap<msg> getAttributes<msg>(AdaptiveOrbitState model, Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
    {
        var attributes = new List<global::System.Tuple<string, global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<Jallador.UI.AttributeValue<msg>>>>>();

        var pointerDown = MissingUIThings.onPointerAbs<global::System.Collections.Generic.IEnumerable<msg>, msg>("onpointerdown", MissingUIThings.CaptureOperation.Set, true, new PointerDownEvent<msg>(mapping));
        attributes.Add(Jallador.UI.Events.always<msg>(pointerDown.Item1, pointerDown.Item2));

        var pointerUp = MissingUIThings.onPointerAbs<global::System.Collections.Generic.IEnumerable<msg>, msg>("onpointerup", MissingUIThings.CaptureOperation.Release, true, new PointerUpEvent<msg>(mapping));
        attributes.Add(Jallador.UI.Events.always<msg>(pointerUp.Item1, pointerUp.Item2));

        var pointerMove = MissingUIThings.onPointerAbs<global::System.Collections.Generic.IEnumerable<msg>, msg>("onpointermove", MissingUIThings.CaptureOperation.None, false, new PointerMoveEvent<msg>(mapping));
        // Move events are subscribed only while the adaptive dragging flag is true. PointerDown
        // sets that flag, and PointerUp clears it once no pointer remains.
        attributes.Add(Jallador.UI.Events.onlyWhen<msg>(model._dragging_, pointerMove.Item1, pointerMove.Item2));

        var contextMenu = Jallador.UI.Events.onContextMenu<msg>(new ContextMenuEvent<msg>(mapping));
        attributes.Add(Jallador.UI.Events.always<msg>(contextMenu.Item1, contextMenu.Item2));

        Microsoft.FSharp.Collections.FSharpList<string> empty = Microsoft.FSharp.Collections.FSharpList<string>.Empty;
        Jallador.UI.AttributeValue<msg> rendered = Jallador.UI.AttributeValue<msg>.NewEvent(Jallador.UI.EventModule.ofDynamicArgs<msg>(empty, new RenderedEvent<msg>(mapping)));
        attributes.Add(Jallador.UI.Events.always<msg>("onrendered", rendered));

        var wheel = Jallador.UI.Events.onWheelPrevent<msg>(false, new WheelEvent<msg>(mapping));
        attributes.Add(Jallador.UI.Events.always<msg>(wheel.Item1, wheel.Item2));

        return Jallador.UI.AttributeMap.ofSeqCond<msg>(global::Microsoft.FSharp.Collections.SeqModule.ToList(attributes));
    }

    /// <summary>
    /// Predicate for Seq.find in pinch. It is true for a (id, pointer) entry whose id differs from
    /// the stored one.
    /// </summary>
    [global::System.Serializable]
    internal sealed class OtherPointer : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::System.Tuple<V2i, MouseButtons>>, bool>
    {
        public int id;

        [DebuggerNonUserCode]
        internal OtherPointer(int id)
        {
            this.id = id;
        }

        public override bool Invoke(global::System.Tuple<int, global::System.Tuple<V2i, MouseButtons>> tupledArg)
        {
            int item = tupledArg.Item1;
            return !(item == id);
        }
    }

    /// <summary>
    /// isTouch is always passed as false here, so in update only the left button rotates a
    /// one-pointer drag.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PointerDownEvent<msg> : global::Microsoft.FSharp.Core.FSharpFunc<MouseEvent, global::System.Collections.Generic.IEnumerable<msg>>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal PointerDownEvent(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override global::System.Collections.Generic.IEnumerable<msg> Invoke(MouseEvent e)
        {
            return global::Microsoft.FSharp.Collections.SeqModule.Singleton<msg>(mapping.Invoke(OrbitMessage.NewPointerDown(e.pointerId, e.button, false, new V2i(e.pixel))));
        }
    }

    [global::System.Serializable]
    internal sealed class PointerUpEvent<msg> : global::Microsoft.FSharp.Core.FSharpFunc<MouseEvent, global::System.Collections.Generic.IEnumerable<msg>>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal PointerUpEvent(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override global::System.Collections.Generic.IEnumerable<msg> Invoke(MouseEvent e)
        {
            return global::Microsoft.FSharp.Collections.SeqModule.Singleton<msg>(mapping.Invoke(OrbitMessage.NewPointerUp(e.pointerId, false, new V2i(e.pixel))));
        }
    }

    [global::System.Serializable]
    internal sealed class PointerMoveEvent<msg> : global::Microsoft.FSharp.Core.FSharpFunc<MouseEvent, global::System.Collections.Generic.IEnumerable<msg>>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal PointerMoveEvent(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override global::System.Collections.Generic.IEnumerable<msg> Invoke(MouseEvent e)
        {
            return global::Microsoft.FSharp.Collections.SeqModule.Singleton<msg>(mapping.Invoke(OrbitMessage.NewPointerMove(e.pointerId, e.button, false, new V2i(e.pixel))));
        }
    }

    [global::System.Serializable]
    internal sealed class ContextMenuEvent<msg> : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, msg>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal ContextMenuEvent(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override msg Invoke(Microsoft.FSharp.Core.Unit unitVar0)
        {
            return mapping.Invoke(OrbitMessage.Nothing);
        }
    }

    /// <summary>
    /// Yields a single Rendered message. If mapping throws, the exception is caught, a warning is
    /// reported and an empty sequence is returned, so the render callback itself does not throw.
    /// </summary>
    [global::System.Serializable]
    internal sealed class RenderedMessages<msg> : global::Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, global::System.Collections.Generic.IEnumerable<msg>>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal RenderedMessages(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override global::System.Collections.Generic.IEnumerable<msg> Invoke(Microsoft.FSharp.Core.Unit unitVar1)
        {
            global::System.Collections.Generic.IEnumerable<msg> result;
            try
            {
                result = global::Microsoft.FSharp.Collections.SeqModule.Singleton<msg>(mapping.Invoke(OrbitMessage.Rendered));
            }
            catch (global::System.Exception)
            {
                Report.Warn("[Media] onEvent callback faulted");
                result = global::Microsoft.FSharp.Collections.SeqModule.Empty<msg>();
            }
            return result;
        }
    }

    [global::System.Serializable]
    internal sealed class RenderedEvent<msg> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<string>, global::System.Collections.Generic.IEnumerable<msg>>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal RenderedEvent(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override global::System.Collections.Generic.IEnumerable<msg> Invoke(Microsoft.FSharp.Collections.FSharpList<string> args)
        {
            // Seq.Delay defers the call to mapping until the sequence is enumerated.
            return global::Microsoft.FSharp.Collections.SeqModule.Delay<msg>(global::Velvilio.Volumes.Api.OrbitController.renderedMessages<msg>(mapping, args));
        }
    }

    [global::System.Serializable]
    internal sealed class WheelEvent<msg> : global::Microsoft.FSharp.Core.FSharpFunc<V2d, msg>
    {
        public global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping;

        [DebuggerNonUserCode]
        internal WheelEvent(global::Microsoft.FSharp.Core.FSharpFunc<OrbitMessage, msg> mapping)
        {
            this.mapping = mapping;
        }

        public override msg Invoke(V2d e)
        {
            // shift is always false here, so the wheel zooms only while wheelZooms is set, and
            // otherwise moves the center.
            return mapping.Invoke(OrbitMessage.NewWheel(false, e));
        }
    }
}
