/*
 * Builds and starts the settings UI. CreateApp assembles an app from the initial state for a
 * directory, the model updater, the view builder and the converter pair that turns Model into
 * AdaptiveModel and keeps it current. serve starts that app and hosts it on a localhost web server
 * alongside embedded-resource assemblies. It returns the initial adaptive model, the server handle
 * and a function that feeds single messages into the app's update loop.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Jallador.UI;
using Jallador.Base;
using Suave;
using Suave.Http;
using Microsoft.FSharp.Control;
using static App.Rendering.Adaptive.Bindings.AdaptiveConverters;

namespace VolumeViewer {
    public static partial class SettingsApp {
        /// <summary>
        /// dir is used only to compute the initial state.
        /// </summary>
        public static Jallador.UI.App<Model, AdaptiveModel, Message> CreateApp(string dir)
        {
            return new Jallador.UI.App<Model, AdaptiveModel, Message>(new Adaptify.Unpersist<Model, AdaptiveModel>(ModelToAdaptive.Instance, UpdateAdaptiveModel.Instance), initial(dir), ThreadPoolProvider.Instance, ModelUpdater.Instance, ViewBuilder.Instance);
        }

        public static Tuple<AdaptiveModel, IDisposable, FSharpFunc<Message, Unit>> serve(IRuntime runtime, string dir) {
            // Starting the app yields both its initial adaptive state and the running app, which
            // the web part and the message dispatcher below depend on.
            var (initial, app) = CreateApp(dir).startAndGetState();
            // The nested Cons calls put the three resource assemblies first in the list and the
            // app's own web part last. The port is fixed at 4322.
            IDisposable server = Suave.WebPart.startServerLocalhost(
                            4322,
                            FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>>.Cons(Suave.Reflection.assemblyWebPart(typeof(global::Velvilio.Volumes.Api.EmbeddedResources).Assembly), FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>>.Cons(Suave.Reflection.assemblyWebPart(typeof(Jallador.UI.Primitives.EmbeddedResources).Assembly), FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>>.Cons(Suave.Reflection.assemblyWebPart(typeof(AssemblyResources).Assembly), FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>>.Cons(MutableApp.toWebPart(runtime, false, app), FSharpList<FSharpFunc<HttpContext, FSharpAsync<FSharpOption<HttpContext>>>>.Empty)))));
            // Partially applies update with Guid.Empty, leaving a function that takes a batch of
            // messages.
            FSharpFunc<IEnumerable<Message>, Unit> update = app.update.Invoke(Guid.Empty);
            return new Tuple<AdaptiveModel, IDisposable, FSharpFunc<Message, Unit>>(initial, server, new MessageDispatcher(update));
        }

        [Serializable]
        internal sealed class MessageDispatcher : FSharpFunc<SettingsApp.Message, Unit> {
            public FSharpFunc<IEnumerable<SettingsApp.Message>, Unit> handleBatch;
            
            internal MessageDispatcher(FSharpFunc<IEnumerable<SettingsApp.Message>, Unit> handleBatch) {
                this.handleBatch = handleBatch;
            }
            
            /// <summary>
            /// Wraps the single message in a one-element sequence, so each call is handled as a
            /// separate batch.
            /// </summary>
            public override Unit Invoke(SettingsApp.Message x) {
                return handleBatch.Invoke(SeqModule.Singleton<SettingsApp.Message>(x));
            }
        }
    }
}
