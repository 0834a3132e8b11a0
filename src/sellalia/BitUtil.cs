/*
 * Static helpers for reading and writing bit flags and fixed-width bit fields packed into 32-bit
 * and 64-bit integers.
 */
namespace sellalia
{
    class BitUtil
    {
        public static bool CheckBits(int n, int bits, int mask) { return (n & mask) == bits; }
        public static bool CheckBits(int n, int bits) { return (n & bits) == bits; }

        /// <summary>
        /// Clears the bits under mask, then copies in only those bits of bits that lie inside mask.
        /// For n=0b1111, bits=0b0100 and mask=0b0110, the result is 0b1001|0b0100=0b1101.
        /// </summary>
        public static void SetBits(ref int n, int bits, int mask) { n = n & ~mask | bits & mask; }
        public static void SetBits(ref int n, int bits) { n |= bits; }

        /// <summary>
        /// With the default mask of -1, every bit is cleared and n becomes 0.
        /// </summary>
        public static void ResetBits(ref int n, int mask = -1) { n &= ~mask; }

        /// <summary>
        /// Extracts length bits starting at bit i; length is meant to be 1 to 32.
        /// GetSegment(0xD0,4,3) gives 13&amp;7=5.
        /// </summary>
        public static int GetSegment(int n, int i, int length) { return (int)((n >> i) & (uint.MaxValue >> (32 - length))); }
        public static int MakeSegment(int n, int i, int length) { return (int)((n & (uint.MaxValue >> (32 - length))) << i); }

        public static int GetSegment64(ulong n, int i, int length) { return (int)((n >> i) & (ulong.MaxValue >> (64 - length))); }
        public static ulong MakeSegment64(int n, int i, int length) { return ((ulong)n & (ulong.MaxValue >> (64 - length))) << i; }
    }
}
