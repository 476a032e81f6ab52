/*
 * Single upper-case letter codes naming market data streams, with "A" for All next to the specific
 * streams; lookups must match the case exactly.
 */
namespace Gallerel.OMS.Enums
{
    public static class StreamIDs
    {
        public const string Electronic   = "E";
        public const string ExPit        = "X";
        public const string Termo        = "T";
        public const string OptionExercise = "O";
        public const string Index        = "N";
        public const string LendingBTB   = "L";
        public const string All          = "A";
    }
}
