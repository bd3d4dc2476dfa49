/*
 * Builds the adaptive form of a Model: each field gets its own changeable cell seeded from the
 * given value, so dependents react to one field changing rather than the whole model. __value
 * keeps the model the cells were seeded from, and __adaptive is a custom value whose getter is
 * handed this object.
 */
using App.Rendering.Adaptive.Bindings;
using FSharp.Data.Adaptive;
using FSharp.Data.Traceable;
using Jallador.Volumes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Velvilio.Volumes.Api;
using VolumeBrowser;

namespace VolumeViewer
{
    public partial class AdaptiveModel
    {
        /// <summary>One cell per field of the model; the annotations become a list of adaptive annotations.</summary>
        public AdaptiveModel(Model value)
        {
            __value = value;
            __adaptive = AValModule.custom(new AdaptiveConverters.ModelValueGetter { @this = this });
            // The camera gets its own adaptive orbit type instead of a single cell.
            _camera_ = new AdaptiveOrbitState(value.camera);
            // The whole datasets array sits in one cell, so any change replaces the array as a
            // unit.
            _datasets_ = new ChangeableValue<global::VolumeInfo[]>(value.datasets);
            // The name maps become changeable hash maps, so single entries can change without
            // replacing the whole map.
            _datasetNames_ = new ChangeableHashMap<int, string>(value.datasetNames);
            _dataIndex_ = new ChangeableValue<int>(value.dataIndex);
            _data_ = new ChangeableValue<FSharpOption<global::VolumeInfo>>(value.data);
            _transfers_ = new ChangeableValue<FSharpList<Coord>[]>(value.transfers);
            _transferNames_ = new ChangeableHashMap<int, string>(value.transferNames);
            _transferIndex_ = new ChangeableValue<FSharpOption<int>>(value.transferIndex);
            _transfer_ = new ChangeableValue<FSharpList<Coord>>(value.transfer);
            _currentTransfer_ = new ChangeableValue<FSharpList<Coord>>(value.currentTransfer);
            _dataRanges_ = new ChangeableValue<RefEqual<DataRanges>>(value.dataRanges);
            _threshold_ = new ChangeableValue<double>(value.threshold);
            _mode_ = new ChangeableValue<VolumeRenderMode>(value.mode);
            _lastRenderMode_ = new ChangeableValue<FSharpOption<VolumeRenderMode>>(value.lastRenderMode);
            _eyeSeparation_ = new ChangeableValue<double>(value.eyeSeparation);
            _cameraSpeed_ = new ChangeableValue<double>(value.cameraSpeed);
            _subsampling_ = new ChangeableValue<double>(value.subsampling);
            _cameraMode_ = new ChangeableValue<CameraMode>(value.cameraMode);
            _cursor_ = new ChangeableValue<FSharpOption<Position>>(value.cursor);
            _secondHit_ = new ChangeableValue<bool>(value.secondHit);
            _currentMeasurement_ = new ChangeableValue<FSharpOption<Measurement>>(value.currentMeasurement);
            // Unlike the other fields, annotations keep a per-item adaptive object, built and kept
            // in step through the three converter instances passed here.
            _annotations_ = new ChangeableModelList<Annotation, AdaptiveAnnotation, AdaptiveAnnotation>(value.annotations,
                AdaptiveConverters.AnnotationToAdaptive.Instance, AdaptiveConverters.UpdateAdaptiveAnnotation.Instance, AdaptiveConverters.IdentityAdaptiveAnnotation.Instance);
            _selectedAnnotation_ = new ChangeableValue<FSharpOption<Index>>(value.selectedAnnotation);
            _clipping_ = new ChangeableValue<Clipping>(value.clipping);
            _clipDistance_ = new ChangeableValue<double>(value.clipDistance);
            _interaction_ = new ChangeableValue<Interaction>(value.interaction);
        }
    }
}
