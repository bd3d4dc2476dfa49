namespace VolumeViewer
{
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public partial class AdaptiveModel
    {
        internal global::Velvilio.Volumes.Api.AdaptiveOrbitState _camera_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::VolumeInfo[]> _datasets_;
        internal global::FSharp.Data.Adaptive.ChangeableHashMap<int, string> _datasetNames_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<int> _dataIndex_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Core.FSharpOption<global::VolumeInfo>> _data_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Collections.FSharpList<global::Jallador.Volumes.Coord>[]> _transfers_;
        internal global::FSharp.Data.Adaptive.ChangeableHashMap<int, string> _transferNames_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Core.FSharpOption<int>> _transferIndex_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Collections.FSharpList<global::Jallador.Volumes.Coord>> _transfer_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Collections.FSharpList<global::Jallador.Volumes.Coord>> _currentTransfer_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Velvilio.Volumes.Api.RefEqual<global::Velvilio.Volumes.Api.DataRanges>> _dataRanges_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<double> _threshold_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Jallador.Volumes.VolumeRenderMode> _mode_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Core.FSharpOption<global::Jallador.Volumes.VolumeRenderMode>> _lastRenderMode_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<double> _eyeSeparation_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<double> _cameraSpeed_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<double> _subsampling_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::VolumeViewer.CameraMode> _cameraMode_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Core.FSharpOption<global::VolumeViewer.Position>> _cursor_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<bool> _secondHit_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Core.FSharpOption<global::VolumeViewer.Measurement>> _currentMeasurement_;
        internal global::FSharp.Data.Traceable.ChangeableModelList<global::VolumeBrowser.Annotation, global::VolumeBrowser.AdaptiveAnnotation, global::VolumeBrowser.AdaptiveAnnotation> _annotations_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Microsoft.FSharp.Core.FSharpOption<global::FSharp.Data.Adaptive.Index>> _selectedAnnotation_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::VolumeViewer.Clipping> _clipping_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<double> _clipDistance_;
        internal global::FSharp.Data.Adaptive.ChangeableValue<global::Velvilio.Volumes.Api.Interaction> _interaction_;
        internal global::VolumeViewer.Model __value;
        internal global::FSharp.Data.Adaptive.IAdaptiveValue<global::VolumeViewer.Model> __adaptive;

        public static AdaptiveModel Create(Model value)
        {
            return new AdaptiveModel(value);
        }

        public static global::Adaptify.Unpersist<Model, AdaptiveModel> Unpersist =>
            new global::Adaptify.Unpersist<Model, AdaptiveModel>(
                global::Microsoft.FSharp.Core.FSharpFunc<Model, AdaptiveModel>.FromConverter(value => AdaptiveModel.Create(value)),
                global::Microsoft.FSharp.Core.FSharpFunc<AdaptiveModel, global::Microsoft.FSharp.Core.FSharpFunc<Model, global::Microsoft.FSharp.Core.Unit>>.FromConverter(adaptive =>
                    global::Microsoft.FSharp.Core.FSharpFunc<Model, global::Microsoft.FSharp.Core.Unit>.FromConverter(value =>
                    {
                        adaptive.Update(value);
                        return null;
                    })));

        public void Update(Model value)
        {
            if (global::FSharp.Data.Adaptive.ShallowEqualityComparer<global::VolumeViewer.Model>.ShallowEquals(value, this.__value))
            {
                return;
            }
            this.__value = value;
            global::FSharp.Data.Adaptive.TransactionModule.MarkOutdated(this.__adaptive);

            this._camera_.Update(value.camera);
            this._datasets_.Value = value.datasets;
            this._datasetNames_.Value = value.datasetNames;
            this._dataIndex_.Value = value.dataIndex;
            this._data_.Value = value.data;
            this._transfers_.Value = value.transfers;
            this._transferNames_.Value = value.transferNames;
            this._transferIndex_.Value = value.transferIndex;
            this._transfer_.Value = value.transfer;
            this._currentTransfer_.Value = value.currentTransfer;
            this._dataRanges_.Value = value.dataRanges;
            this._threshold_.Value = value.threshold;
            this._mode_.Value = value.mode;
            this._lastRenderMode_.Value = value.lastRenderMode;
            this._eyeSeparation_.Value = value.eyeSeparation;
            this._cameraSpeed_.Value = value.cameraSpeed;
            this._subsampling_.Value = value.subsampling;
            this._cameraMode_.Value = value.cameraMode;
            this._cursor_.Value = value.cursor;
            this._secondHit_.Value = value.secondHit;
            this._currentMeasurement_.Value = value.currentMeasurement;
            this._annotations_.Update(value.annotations);
            this._selectedAnnotation_.Value = value.selectedAnnotation;
            this._clipping_.Value = value.clipping;
            this._clipDistance_.Value = value.clipDistance;
            this._interaction_.Value = value.interaction;
        }

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::VolumeViewer.Model> Current => this.__adaptive;

        public global::Velvilio.Volumes.Api.AdaptiveOrbitState camera => this._camera_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::VolumeInfo[]> datasets => this._datasets_;

        public global::FSharp.Data.Adaptive.IAdaptiveHashMap<int, string> datasetNames => this._datasetNames_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<int> dataIndex => this._dataIndex_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<global::VolumeInfo>> data => this._data_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Collections.FSharpList<global::Jallador.Volumes.Coord>[]> transfers => this._transfers_;

        public global::FSharp.Data.Adaptive.IAdaptiveHashMap<int, string> transferNames => this._transferNames_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<int>> transferIndex => this._transferIndex_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Collections.FSharpList<global::Jallador.Volumes.Coord>> transfer => this._transfer_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Collections.FSharpList<global::Jallador.Volumes.Coord>> currentTransfer => this._currentTransfer_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Velvilio.Volumes.Api.RefEqual<global::Velvilio.Volumes.Api.DataRanges>> dataRanges => this._dataRanges_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<double> threshold => this._threshold_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Jallador.Volumes.VolumeRenderMode> mode => this._mode_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<global::Jallador.Volumes.VolumeRenderMode>> lastRenderMode => this._lastRenderMode_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<double> eyeSeparation => this._eyeSeparation_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<double> cameraSpeed => this._cameraSpeed_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<double> subsampling => this._subsampling_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::VolumeViewer.CameraMode> cameraMode => this._cameraMode_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<global::VolumeViewer.Position>> cursor => this._cursor_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<bool> secondHit => this._secondHit_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<global::VolumeViewer.Measurement>> currentMeasurement =>
        this._currentMeasurement_;

        public global::FSharp.Data.Adaptive.IAdaptiveIndexList<global::VolumeBrowser.AdaptiveAnnotation> annotations => this._annotations_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Microsoft.FSharp.Core.FSharpOption<global::FSharp.Data.Adaptive.Index>> selectedAnnotation => this._selectedAnnotation_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::VolumeViewer.Clipping> clipping => this._clipping_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<double> clipDistance => this._clipDistance_;

        public global::FSharp.Data.Adaptive.IAdaptiveValue<global::Velvilio.Volumes.Api.Interaction> interaction => this._interaction_;
    }
}
