using System;
using System.Threading;
using FSharp.Data.Adaptive;
using Jallador.Base;

namespace VolumeViewer;

/// <summary>Starts the volume viewer's settings page on the folder given as argument and runs until stopped.</summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var dir = args.Length > 0 ? args[0] : ".";
        var (model, server, send) = SettingsApp.serve(new Runtime(), dir);
        Console.WriteLine($"{model.datasets.GetValue(AdaptiveToken.Top).Length} datasets, {model.transfers.GetValue(AdaptiveToken.Top).Length} transfer functions in {dir}");
        Console.WriteLine("Settings page on http://localhost:4322/ (Ctrl+C stops)");
        Thread.Sleep(Timeout.Infinite);
    }
}
