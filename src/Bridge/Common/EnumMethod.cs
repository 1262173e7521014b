using System;

namespace lorrevia.com.Bridge.Common
{
    public static class EnumMethod
    {
        /// <summary>
        /// True only when the text is an integer that is a defined member of T.
        /// </summary>
        public static bool TryParse_Number<T>(string inValue, out T outValue) where T : struct, Enum
        {
            int lnValue;

            if (int.TryParse(inValue, out lnValue) && Enum.IsDefined(typeof(T), lnValue))
            {
                outValue = (T)Enum.ToObject(typeof(T), lnValue);

                return true;
            }

            outValue = default(T);

            return false;
        }
    }
}
