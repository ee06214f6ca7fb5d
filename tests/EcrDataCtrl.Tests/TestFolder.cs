/*
 * Creates a uniquely named folder under the system temp path, builds paths inside it through the
 * indexer, and deletes it recursively on Dispose, ignoring IOException.
 */
using System;
using System.IO;

namespace EcrDataCtrl.Tests
{
    /// <summary>A temp folder of one test, removed at its end.</summary>
    public sealed class TestFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ecr-" + Guid.NewGuid().ToString("N"));

        public TestFolder() { Directory.CreateDirectory(Path); }

        public string this[string name] { get { return System.IO.Path.Combine(Path, name); } }

        public void Dispose() { try { Directory.Delete(Path, true); } catch (IOException) { } }
    }
}
