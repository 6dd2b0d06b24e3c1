using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The app's state is process-wide (the stand-in device, Global, the log store), as on a phone: tests run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenviRo.Tests
{
    static class TestEnvironment
    {
        /// <summary>
        /// Every test run keeps its files (the stdlib's log store among them) in a folder of its own.
        /// </summary>
        [ModuleInitializer]
        internal static void Init()
        {
            string root = Path.Combine(Path.GetTempPath(), "zenviro-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            Environment.SetEnvironmentVariable("HOME", root);
        }
    }
}
