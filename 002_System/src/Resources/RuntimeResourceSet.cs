namespace System.Resources {
    using System;
    using System.IO;

    /// <summary>
    /// The resource set DefaultResourceSetFactory builds, from a .resources file, stream or reader.
    /// </summary>
    internal sealed class RuntimeResourceSet : ResourceSet {
        internal RuntimeResourceSet(string fileName) : base(fileName) {
        }

        internal RuntimeResourceSet(Stream stream) : base(stream) {
        }

        internal RuntimeResourceSet(IResourceReader reader) : base(reader) {
        }
    }
}
