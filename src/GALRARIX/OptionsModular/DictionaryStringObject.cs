using System;
using System.Collections.Generic;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The serialized form of an option object or list. Names are case-insensitive, as registry
    /// names are.
    /// </summary>
    public class DictionaryStringObject : Dictionary<string, object>
    {
        public DictionaryStringObject() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
