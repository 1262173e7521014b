/*
 * Declares one code class for each kind of list record, each following the base Code rule; only
 * the web gate route code adds a constant.
 */
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Central
{
    // Each code follows the rule of lorrevia.com.UCS.Common.Code.

    public class Code_OwnerAttributeCD : Code
    {
    }

    public class Code_SharedDBGroupCD : Code
    {
    }

    public class Code_SalesNodeTypeGroupCD : Code
    {
    }

    public class Code_SharedDBCD : Code
    {
    }

    public class Code_WebGateRouteCD : Code
    {
        public const string Default_WebGateRouteCD = "Default";
    }
}
