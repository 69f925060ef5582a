/*
 * Holds two float times and a stop flag as settable auto-properties.
 */
namespace Welteria.Data.Structs
{
    public struct UIInfoValues
    {
        public float EjectTime { get; set; }
        public float CurrentTimeElapsed { get; set; }
        public bool StopImmediately { get; set; }
    }
}
