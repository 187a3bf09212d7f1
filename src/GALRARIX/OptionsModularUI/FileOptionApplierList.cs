using System;
using System.Collections.Generic;

namespace GALRARIX.OptionsModularUI
{
    /// <summary>
    /// File option appliers that are disposed together.
    /// </summary>
    public class FileOptionApplierList : List<FileOptionApplier>, IDisposable
    {
        /// <summary>
        /// Disposes every applier and empties the list; calling it twice is harmless.
        /// </summary>
        public void Dispose()
        {
            foreach (FileOptionApplier ThisApplier in this)
            {
                ThisApplier.Dispose();
            }
            Clear();
        }
    }
}
