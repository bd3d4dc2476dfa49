using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VolumeViewer {
    public static partial class SettingsApp {
        [Serializable]
        internal sealed class MessageDispatcher : FSharpFunc<SettingsApp.Message, Unit> {
            public FSharpFunc<IEnumerable<SettingsApp.Message>, Unit> func2;
            
            internal MessageDispatcher(FSharpFunc<IEnumerable<SettingsApp.Message>, Unit> func2) {
                this.func2 = func2;
            }
            
            /// <summary>
            /// Wraps the one message in a one-element sequence, so a single message can go to the
            /// handler that takes batches.
            /// </summary>
            public override Unit Invoke(SettingsApp.Message x) {
                return func2.Invoke(SeqModule.Singleton<SettingsApp.Message>(x));
            }
        }
    }
}
