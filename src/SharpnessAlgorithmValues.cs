/*
 * Holds sharpness algorithm names as static readonly strings, each equal to its field name,
 * "Unknown" among them.
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct SharpnessAlgorithmValues
    {
        public static readonly string Unknown = "Unknown";
        public static readonly string FourierAveragePower = "FourierAveragePower";
        public static readonly string FourierAverageMagnitude = "FourierAverageMagnitude";
        public static readonly string SobelAverage = "SobelAverage";
    }
}
