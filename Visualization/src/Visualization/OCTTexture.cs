/*
 * Builds a 3D byte texture from a folder of slice images and publishes the volume,
 * transfer-function and colour resources held by OctResources through static properties. Each
 * property read goes to OctResources, so all callers share one state, including the selected
 * texture index. keyCallbacks ties the F key to that shared index: it steps through the texture
 * list, pushes the chosen texture into currentVolumeTex and copies the new index into the UI model
 * state. ColorLookup turns a colour index into a colour parsed from the transfer-function text
 * lines.
 */
using Microsoft.FSharp.Core;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Jallador.Base;
using Jallador.Base.Incremental;
using Jallador.Application;
using OctViewer;

namespace Visualization
{
    public static class OCTTexture
    {
        public static ITexture loadVolume(string folder)
        {
            // Ordinal sorting fixes the slice order along z by file name alone, so "s10" comes
            // before "s2". Every file in the folder becomes one slice.
            var files = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            var slices = files.Select(p => {
                Console.WriteLine("{0}", p);
                // Only channel 0 of each image is kept, as a byte image.
                return PixImage.Create(p, (PixLoadOptions)0x13000000).ToPixImage<byte>().GetChannel(0L).ToPixImage<byte>();
            }).ToArray();
            // The volume takes its width and height from the first slice, and later slices are
            // copied into that shape. An empty folder leaves no slices, so this index throws.
            var s0 = slices[0].Size;
            // The depth is the file count, with a single channel.
            var vol = new PixVolume<byte>(s0.X, s0.Y, files.Length, 1);
            Console.WriteLine(vol.Info.Size);
            for (int i = 0; i <= slices.Length - 1; i += 1)
            {
                var tensor = vol.Tensor4;
                // Slice i is copied into z layer i, so file order becomes depth order.
                var subImageSlice = ImageTensors.SubImageAtZ(tensor, i);
                subImageSlice.Set(slices[i].Volume);
            }
            return new PixTexture3d(vol, true);
        }

        /// <summary>
        /// These expression-bodied properties read OctResources on every access and cache nothing.
        /// </summary>
        public static Tuple<ITexture, string> volume3DTexture => OctResources.GaussOffEntry;

        public static Tuple<ITexture, string> gaussTex1 => OctResources.Gauss1Entry;

        public static Tuple<ITexture, string> gaussTex3 => OctResources.Gauss3Entry;

        public static Tuple<ITexture, string> gaussTex5 => OctResources.Gauss5Entry;

        public static Tuple<ITexture, string> gaussTex7 => OctResources.Gauss7Entry;

        public static IMod<ITexture> fluidTexture => OctResources.FluidMod;

        internal static ITexture FluidVolume => OctResources.FluidTexture;

        public static IMod<ITexture> layerTexture => OctResources.LayerMod;

        internal static ITexture LayerVolume => OctResources.LayerTexture;

        public static int currentTexIndex
        {
            get
            {
                return OctResources.SelectedIndex;
            }
            set
            {
                OctResources.SelectedIndex = value;
            }
        }

        public static FSharpList<Tuple<ITexture, string>> volumeTextures => OctResources.GaussTextureList;

        public static ModRef<ITexture> currentVolumeTex => OctResources.CurrentTextureRef;

        internal static Tuple<ITexture, string> SelectedVolume => OctResources.CurrentVolumeEntry;

        public static IMod<ITexture> tfTex => OctResources.TransferFunctionMod;

        internal static string[] ColorEntries => OctResources.TransferFunctionLines;

        internal static int TransferFunctionSize => OctResources.TransferFunctionSize;

        internal static PixImage<byte> TransferFunctionImage => OctResources.TransferFunctionImage;

        internal static Matrix<byte, C4b> ColorMatrix => OctResources.ColorMappedMatrix;

        internal static Matrix<byte, C4b> ColorTable
        {
            get
            {
                return OctResources.TransferFunctionMatrix;
            }
            set
            {
                OctResources.TransferFunctionMatrix = value;
            }
        }

        internal static ITexture TransferFunctionTexture => OctResources.TransferFunctionTexture;

        public static void keyCallbacks(IRenderWindow win)
            => CommonExtensions.AddToObservable(win.Keyboard.KeyDown(Keys.F).Values, FSharpFunc<Unit, Unit>.FromConverter(pressed => {
                Marking.transact(FSharpFunc<Unit, Unit>.FromConverter(tx => {
                    // The index wraps to 0 once it reaches the list length. With five textures,
                    // index 4 goes to 5 and then back to 0.
                    currentTexIndex = currentTexIndex + 1;
                    if (currentTexIndex >= volumeTextures.Length)
                    {
                        currentTexIndex = 0;
                    }
                    var entry = volumeTextures[currentTexIndex];
                    var tex = entry.Item1;
                    var s = entry.Item2;
                    // Setting the ModRef inside the transaction passed to Marking.transact is what
                    // publishes the newly selected texture.
                    currentVolumeTex.Value = tex;
                    Console.WriteLine(s);
                    return null;
                }));
                // The state is rebuilt after the transaction, so it stores the index after
                // wrapping. Every field is copied unchanged except the texture index.
                var st = UI.Model.state;
                UI.Model.state = new UI.Model.State(st.drawFluidTransparent, st.cutVolume, st.thresholdValue, OCTTexture.currentTexIndex, st.arbPlaneNormalX, st.arbPlaneNormalY, st.arbPlaneNormalZ, st.arbPlaneTransX, st.arbPlaneTransY, st.arbPlaneTransZ, st.cutPlaneNormX, st.cutPlaneNormY, st.cutPlaneNormZ, st.arbPlaneSize, st.arbPlaneOpacity, st.shaderType, st.drawFluid, st.drawShadows, st.drawSlicePlane, st.currentLayer, st.enhTransparency, st.drawLayer);
                return null;
            }));

        internal sealed class ColorLookup
        {
            internal C4b Invoke(long i)
            {
                // Four consecutive indices share one row, and row 0 is never read. For example, i
                // = 0 to 3 gives row 1 and i = 9 gives row 3.
                int row = (int)i / 4 + 1;
                // The file writes decimals with a dot, so they are parsed with the invariant culture.
                string line = OCTTexture.ColorEntries[row];
                // Fields are split on single spaces. A line with fewer than four fields throws
                // when indexed. Doubled spaces produce empty fields, which double.Parse rejects.
                string[] parts = line.Split(new[] { " " }, StringSplitOptions.None);
                return new C4b(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture), double.Parse(parts[3], CultureInfo.InvariantCulture));
            }
        }
    }
}
