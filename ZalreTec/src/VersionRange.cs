namespace ZalreTec
{
    /// <summary>
    /// A family of program versions; both ends are included.
    /// </summary>
    public class VersionRange
    {
        private readonly int _low;
        private readonly int _high;

        public VersionRange(int low, int high)
        {
            _low = low;
            _high = high;
        }

        public bool IncludesVersion(int version)
        {
            return version >= _low && version <= _high;
        }
    }
}
