using System.Diagnostics;
using Jallador.Base;
using Jallador.Rendering;
using Microsoft.FSharp.Core;
using Velvilio.Volumes.Api;

namespace Importer.Comparison
{
    /// <summary>Module values of the orbit camera and the tie-breaks of KeyEvent's ordering.</summary>
    internal static class ApiHelpers
    {
        /// <summary>The clock of the orbit camera's animations.</summary>
        internal static readonly Stopwatch Clock = Stopwatch.StartNew();

        /// <summary>The initial orbit camera: 3 units from the origin, z up.</summary>
        internal static readonly OrbitState InitialOrbitState = OrbitStateModule.withView(new OrbitState(
            V3d.OOI, V3d.Zero, 0.8, 0.4, 3.0, V2d.Zero, null, null, 0.8, 0.4, 3.0, false, false,
            MapExt<int, System.Tuple<V2i, Jallador.Application.MouseButtons>>.Empty, null,
            CameraView.LookAt(new V3d(3, 0, 0), V3d.Zero, V3d.OOI), new V2d(0.1, 50.0), new V2d(-1.5, 1.5), 1.0, 1.0, 1.0));

        /// <summary>Orders two KeyEvents with equal keys by repeat, alt, ctrl, shift (false first).</summary>
        internal static int CompareKeyEventFlags(KeyEvent a, KeyEvent b, Unit unitVar)
        {
            int c = a.repeat.CompareTo(b.repeat);
            if (c == 0) c = a.alt.CompareTo(b.alt);
            if (c == 0) c = a.ctrl.CompareTo(b.ctrl);
            return c != 0 ? c : a.shift.CompareTo(b.shift);
        }
    }
}
