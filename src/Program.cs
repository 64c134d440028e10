/*
 * Desktop entry point that configures App with platform detection and trace logging, then runs its
 * classic desktop lifetime.
 */
using Avalonia;
using System;

namespace demo4_true;

sealed class Program
{
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp()
        .StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .LogToTrace();
}
