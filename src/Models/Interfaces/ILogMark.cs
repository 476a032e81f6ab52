/*
 * Pairs a text label with a numeric time in a small mutable value type.
 */
namespace Gallerel.OMS.Models.Interfaces
{
    public struct LogMark
    {
        public LogMark(string label, double time)
        {
            Label = label;
            Time = time;
        }

        public string Label { get; set; }
        public double Time { get; set; }
    }
}
