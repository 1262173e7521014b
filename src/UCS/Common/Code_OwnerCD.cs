namespace lorrevia.com.UCS.Common
{
    public class Code_OwnerCD : Code
    {
        /// <summary>
        /// Checks an owner code by every rule of a code.
        /// </summary>
        public static CheckResultCode Check_All(string inOwnerCD, out string outResult)
        {
            return Check(inOwnerCD, out outResult);
        }

        /// <summary>
        /// The owner's ID: its code in upper case, under which its stores are kept.
        /// </summary>
        public static string GetID(string inOwnerCD)
        {
            return inOwnerCD.ToUpperInvariant();
        }
    }
}
