using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// INISystemValues.GetInstance() and the two settings are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lorrevia.com.UCS.Central.Tests
{
    /// <summary>
    /// Points the library's settings at a store folder of the test run's own.
    /// </summary>
    internal static class TestStore
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ucs-central-tests-" + Guid.NewGuid().ToString("N"));

        [ModuleInitializer]
        internal static void Initialize()
        {
            Environment.SetEnvironmentVariable("INISTORE_FOLDER", Folder);
            Environment.SetEnvironmentVariable("UCS_SYSTEMCD", "TestSys");
        }

        public static string PathOf(string inStoreName)
        {
            return Path.Combine(Folder, "UCSINIStore", "TESTSYS", inStoreName + ".ini");
        }

        public static void Write(string inStoreName, params string[] inLines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(inStoreName)));
            File.WriteAllLines(PathOf(inStoreName), inLines);
        }

        /// <summary>
        /// Writes the system values store with its code line and the records, and reloads the
        /// process-wide instance from it.
        /// </summary>
        public static INISystemValues Load(params string[] inRecords)
        {
            Write("SYSTEMVALUES", ["[TestSys]", .. inRecords]);
            INISystemValues values = INISystemValues.GetInstance();
            values.Reload();
            return values;
        }
    }
}
