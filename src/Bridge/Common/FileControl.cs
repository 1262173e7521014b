namespace lorrevia.com.Bridge.Common
{
    public static class FileControl
    {
        /// <summary>
        /// Each unit is its size in bytes.
        /// </summary>
        public enum SizeUnit : long
        {
            MB = 1024 * 1024
        }

        /// <summary>
        /// The size in bytes, as long, of a size given in the unit.
        /// </summary>
        public static long GetFileSize(int inSize, SizeUnit inSizeUnit)
        {
            return inSize * (long)inSizeUnit;
        }
    }
}
