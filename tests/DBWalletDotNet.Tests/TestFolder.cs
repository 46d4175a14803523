using System;
using System.IO;
using Xunit;

// The library keeps process-wide settings (template path, default version, duplicate names).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBWalletDotNet.Tests
{
    /// <summary>A fresh folder for one test's wallet files, deleted afterwards.</summary>
    public sealed class TestFolder : IDisposable
    {
        public TestFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dbwallet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; private set; }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        /// <summary>A new wallet at name, open for writing.</summary>
        public Wallet NewWallet(string name)
        {
            Wallet wallet = new Wallet();
            wallet.Open(File(name), false);
            return wallet;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }
}
