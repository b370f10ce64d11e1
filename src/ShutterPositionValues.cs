/*
 * Holds shutter position names as static readonly strings, each equal to its field name, such as
 * "PreSpecimen".
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct ShutterPositionValues
    {
        public static readonly string PreSpecimen = "PreSpecimen";
        public static readonly string PostSpecimen = "PostSpecimen";
        public static readonly string Camera = "Camera";
        public static readonly string Filter = "Filter";
    }
}
