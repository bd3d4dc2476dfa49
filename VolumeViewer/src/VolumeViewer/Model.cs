/*
 * Holds the viewer's whole state in one object: camera orbit, datasets and the chosen one,
 * transfer-function coordinate lists, render settings, cursor, measurement, annotations, clipping
 * and interaction. Each field is set once by the constructor and read through a get-only property
 * named like the matching constructor parameter. Equality and hashing cover every field. The
 * comparer-taking overloads serve IStructuralEquatable, while the typed Equals and the object
 * override compare without a comparer. The parameterless GetHashCode forwards to the comparer
 * overload with F#'s generic equality comparer. ToString prints the instance with F# structured
 * formatting.
 */
using System.Collections;
using FSharp.Data.Adaptive;
using Adaptify;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Jallador.Volumes;
using Velvilio.Volumes.Api;

namespace VolumeViewer;

/// <summary>
/// Because the class is sealed, the `is Model` tests in the Equals overloads only ever match exact
/// Model instances.
/// </summary>
[System.Serializable]
[ModelType]
public sealed class Model : System.IEquatable<Model>, IStructuralEquatable
{
        /// <summary>
        /// Fields are internal and sit behind get-only properties, so only code in this assembly
        /// can reassign them after construction.
        /// </summary>
        internal OrbitState orbitState;
        internal VolumeInfo[] datasetItems;
        internal FSharpHashMap<int,string> datasetNameMap;
        internal int selectedDataIndex;
        internal FSharpOption<VolumeInfo> selectedData;
        /// <summary>
        /// One coordinate list per transfer function; transferNameMap and selectedTransferIndex sit
        /// beside it, but nothing here ties the index to the array's bounds.
        /// </summary>
        internal FSharpList<Coord>[] transferArrays;
        internal FSharpHashMap<int,string> transferNameMap;
        internal FSharpOption<int> selectedTransferIndex;
        internal FSharpList<Coord> transferCoords;
        internal FSharpList<Coord> currentTransferCoords;
        internal RefEqual<DataRanges> dataRangeRef;
        internal double thresholdValue;
        internal VolumeRenderMode renderMode;
        internal FSharpOption<VolumeRenderMode> lastMode;
        internal double eyeSeparationValue;
        internal double cameraSpeedValue;
        internal double subsamplingValue;
        internal CameraMode camMode;
        internal FSharpOption<Position> cursorPosition;
        internal bool isSecondHit;
        internal FSharpOption<Measurement> measurement;
        internal IndexList<VolumeBrowser.Annotation> annotationList;
        internal FSharpOption<FSharp.Data.Adaptive.Index> selectedAnnotationIndex;
        internal Clipping clippingState;
        internal double clipDist;
        internal Interaction interactionState;

        /// <summary>
        /// Each property returns its field directly, so the arrays and reference-typed values it
        /// hands out are the same instances the model holds.
        /// </summary>
        public OrbitState camera => orbitState;
        public VolumeInfo[] datasets => datasetItems;
        public FSharpHashMap<int,string> datasetNames => datasetNameMap;
        public int dataIndex => selectedDataIndex;
        public FSharpOption<VolumeInfo> data => selectedData;
        public FSharpList<Coord>[] transfers => transferArrays;
        public FSharpHashMap<int,string> transferNames => transferNameMap;
        public FSharpOption<int> transferIndex => selectedTransferIndex;
        public FSharpList<Coord> transfer => transferCoords;
        public FSharpList<Coord> currentTransfer => currentTransferCoords;
        public RefEqual<DataRanges> dataRanges => dataRangeRef;
        public double threshold => thresholdValue;
        public VolumeRenderMode mode => renderMode;
        public FSharpOption<VolumeRenderMode> lastRenderMode => lastMode;
        public double eyeSeparation => eyeSeparationValue;
        public double cameraSpeed => cameraSpeedValue;
        public double subsampling => subsamplingValue;
        public CameraMode cameraMode => camMode;
        public FSharpOption<Position> cursor => cursorPosition;
        public bool secondHit => isSecondHit;
        public FSharpOption<Measurement> currentMeasurement => measurement;
        public IndexList<VolumeBrowser.Annotation> annotations => annotationList;
        public FSharpOption<FSharp.Data.Adaptive.Index> selectedAnnotation => selectedAnnotationIndex;
        public Clipping clipping => clippingState;
        public double clipDistance => clipDist;
        public Interaction interaction => interactionState;

        /// <summary>
        /// Copies every argument into its field in declaration order with no checks, so null
        /// references and out-of-range indices are stored as given.
        /// </summary>
        public Model(OrbitState camera, VolumeInfo[] datasets, FSharpHashMap<int,string> datasetNames, int dataIndex, FSharpOption<VolumeInfo> data, FSharpList<Coord>[] transfers, FSharpHashMap<int,string> transferNames, FSharpOption<int> transferIndex, FSharpList<Coord> transfer, FSharpList<Coord> currentTransfer, RefEqual<DataRanges> dataRanges, double threshold, VolumeRenderMode mode, FSharpOption<VolumeRenderMode> lastRenderMode, double eyeSeparation, double cameraSpeed, double subsampling, CameraMode cameraMode, FSharpOption<Position> cursor, bool secondHit, FSharpOption<Measurement> currentMeasurement, IndexList<VolumeBrowser.Annotation> annotations, FSharpOption<FSharp.Data.Adaptive.Index> selectedAnnotation, Clipping clipping, double clipDistance, Interaction interaction)
        {
                orbitState = camera;
                datasetItems = datasets;
                datasetNameMap = datasetNames;
                selectedDataIndex = dataIndex;
                selectedData = data;
                transferArrays = transfers;
                transferNameMap = transferNames;
                selectedTransferIndex = transferIndex;
                transferCoords = transfer;
                currentTransferCoords = currentTransfer;
                dataRangeRef = dataRanges;
                thresholdValue = threshold;
                renderMode = mode;
                lastMode = lastRenderMode;
                eyeSeparationValue = eyeSeparation;
                cameraSpeedValue = cameraSpeed;
                subsamplingValue = subsampling;
                camMode = cameraMode;
                cursorPosition = cursor;
                isSecondHit = secondHit;
                measurement = currentMeasurement;
                annotationList = annotations;
                selectedAnnotationIndex = selectedAnnotation;
                clippingState = clipping;
                clipDist = clipDistance;
                interactionState = interaction;
        }

        public override string ToString()
        {
                // The %+A format prints the object as a structured record-style dump through
                // FSharp.Core's printf machinery rather than a hand-built string.
                var format = new PrintfFormat<FSharpFunc<Model, string>, Unit, string, string, Model>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Model, string>>(format).Invoke(this);
        }

        /// <summary>
        /// Mixes one value into a running hash: the old hash shifted left 6 plus shifted right 2
        /// (arithmetic, sign-kept), plus the value, plus a fixed constant. For example, Combine(0,
        /// 5) gives -1640531527 + 5 + 0 = -1640531522. Overflow wraps silently under C#'s default
        /// unchecked arithmetic.
        /// </summary>
        private static int Combine(int hash, int value)
        {
                return -1640531527 + (value + ((hash << 6) + (hash >> 2)));
        }

        /// <summary>
        /// Hashes any field through FSharp.Core's generic hashing, which honours the supplied
        /// comparer and hashes options, lists, maps and arrays by content.
        /// </summary>
        private static int Hash<T>(IEqualityComparer comp, T value)
        {
                return LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, value);
        }

        /// <summary>
        /// Structural equality that defers to the given comparer, used by the IStructuralEquatable
        /// Equals overload.
        /// </summary>
        private static bool Same<T>(IEqualityComparer comp, T x, T y)
        {
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(comp, x, y);
        }

        /// <summary>
        /// Equality without a comparer using F#'s equivalence-relation semantics, under which a NaN
        /// float equals itself.
        /// </summary>
        private static bool Same<T>(T x, T y)
        {
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(x, y);
        }

        /// <summary>
        /// Folds all 26 fields into the hash in reverse declaration order, starting from
        /// interactionState and ending with orbitState. Each field that Equals(object, comparer)
        /// compares is hashed with the same comparer, so models it reports as equal get equal
        /// hashes.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
                int hash = 0;
                hash = Combine(hash, interactionState.GetHashCode(comp));
                hash = Combine(hash, Hash(comp, clipDist));
                hash = Combine(hash, clippingState.GetHashCode(comp));
                hash = Combine(hash, Hash(comp, selectedAnnotationIndex));
                hash = Combine(hash, annotationList.GetHashCode(comp));
                hash = Combine(hash, Hash(comp, measurement));
                // A bool has no hash of its own here, so it is mapped to 1 or 0 before combining.
                hash = Combine(hash, isSecondHit ? 1 : 0);
                hash = Combine(hash, Hash(comp, cursorPosition));
                hash = Combine(hash, camMode.GetHashCode(comp));
                hash = Combine(hash, Hash(comp, subsamplingValue));
                hash = Combine(hash, Hash(comp, cameraSpeedValue));
                hash = Combine(hash, Hash(comp, eyeSeparationValue));
                hash = Combine(hash, Hash(comp, lastMode));
                // The render mode is combined through its integer value, so two modes with the
                // same underlying number hash alike.
                hash = Combine(hash, (int)renderMode);
                hash = Combine(hash, Hash(comp, thresholdValue));
                // dataRangeRef is hashed through the generic path like the other wrapped values,
                // so its hash is whatever RefEqual's own hashing yields.
                hash = Combine(hash, Hash(comp, dataRangeRef));
                hash = Combine(hash, currentTransferCoords.GetHashCode(comp));
                hash = Combine(hash, transferCoords.GetHashCode(comp));
                hash = Combine(hash, Hash(comp, selectedTransferIndex));
                hash = Combine(hash, Hash(comp, transferNameMap));
                hash = Combine(hash, Hash(comp, transferArrays));
                hash = Combine(hash, Hash(comp, selectedData));
                hash = Combine(hash, selectedDataIndex);
                hash = Combine(hash, Hash(comp, datasetNameMap));
                hash = Combine(hash, Hash(comp, datasetItems));
                hash = Combine(hash, orbitState.GetHashCode(comp));
                return hash;
        }

        /// <summary>
        /// Uses F#'s generic equality comparer so the default hash agrees with structural equality
        /// of the nested F# values.
        /// </summary>
        public override int GetHashCode()
        {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Comparer-based equality for IStructuralEquatable: a null or non-Model argument returns
        /// false before any field is read.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
                if (!(obj is Model other))
                {
                        return false;
                }
                // The && chain runs in declaration order and stops at the first mismatch. Doubles
                // here use ==, under which NaN is unequal to itself, while nested values are
                // compared through the supplied comparer.
                return orbitState.Equals(other.orbitState, comp)
                        && Same(comp, datasetItems, other.datasetItems)
                        && Same(comp, datasetNameMap, other.datasetNameMap)
                        && selectedDataIndex == other.selectedDataIndex
                        && Same(comp, selectedData, other.selectedData)
                        && Same(comp, transferArrays, other.transferArrays)
                        && Same(comp, transferNameMap, other.transferNameMap)
                        && Same(comp, selectedTransferIndex, other.selectedTransferIndex)
                        && transferCoords.Equals(other.transferCoords, comp)
                        && currentTransferCoords.Equals(other.currentTransferCoords, comp)
                        && Same(comp, dataRangeRef, other.dataRangeRef)
                        && thresholdValue == other.thresholdValue
                        && renderMode == other.renderMode
                        && Same(comp, lastMode, other.lastMode)
                        && eyeSeparationValue == other.eyeSeparationValue
                        && cameraSpeedValue == other.cameraSpeedValue
                        && subsamplingValue == other.subsamplingValue
                        && camMode.Equals(other.camMode, comp)
                        && Same(comp, cursorPosition, other.cursorPosition)
                        && isSecondHit == other.isSecondHit
                        && Same(comp, measurement, other.measurement)
                        && annotationList.Equals(other.annotationList, comp)
                        && Same(comp, selectedAnnotationIndex, other.selectedAnnotationIndex)
                        && clippingState.Equals(other.clippingState, comp)
                        && clipDist == other.clipDist
                        && interactionState.Equals(other.interactionState, comp);
        }

        /// <summary>
        /// Typed equality used by IEquatable and by the object override below; it compares the same
        /// 26 fields as the comparer overload.
        /// </summary>
        public bool Equals(Model obj)
        {
                // With no == operator declared on Model, this is a reference test for null.
                if (obj == null)
                {
                        return false;
                }
                // Unlike the comparer overload, doubles are compared with Double.Equals, so a NaN
                // threshold or camera setting on both sides counts as equal. Wrapped values go
                // through Same's equivalence-relation equality, and camera, annotations, clipping
                // and interaction use their own Equals.
                return orbitState.Equals(obj.orbitState)
                        && Same(datasetItems, obj.datasetItems)
                        && Same(datasetNameMap, obj.datasetNameMap)
                        && selectedDataIndex == obj.selectedDataIndex
                        && Same(selectedData, obj.selectedData)
                        && Same(transferArrays, obj.transferArrays)
                        && Same(transferNameMap, obj.transferNameMap)
                        && Same(selectedTransferIndex, obj.selectedTransferIndex)
                        && Same(transferCoords, obj.transferCoords)
                        && Same(currentTransferCoords, obj.currentTransferCoords)
                        && Same(dataRangeRef, obj.dataRangeRef)
                        && thresholdValue.Equals(obj.thresholdValue)
                        && renderMode == obj.renderMode
                        && Same(lastMode, obj.lastMode)
                        && eyeSeparationValue.Equals(obj.eyeSeparationValue)
                        && cameraSpeedValue.Equals(obj.cameraSpeedValue)
                        && subsamplingValue.Equals(obj.subsamplingValue)
                        && camMode.Equals(obj.camMode)
                        && Same(cursorPosition, obj.cursorPosition)
                        && isSecondHit == obj.isSecondHit
                        && Same(measurement, obj.measurement)
                        && annotationList.Equals(obj.annotationList)
                        && Same(selectedAnnotationIndex, obj.selectedAnnotationIndex)
                        && clippingState.Equals(obj.clippingState)
                        && clipDist.Equals(obj.clipDist)
                        && interactionState.Equals(obj.interactionState);
        }

        /// <summary>
        /// Routes any Model argument to the typed Equals, so it follows the NaN-equals-NaN rule;
        /// null or another type yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
                if (obj is Model other)
                {
                        return Equals(other);
                }
                return false;
        }
}
