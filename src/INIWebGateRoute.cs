/*
 * Describes one web gate route as a route code plus an agent host and port and a browser host and
 * port, all fixed once constructed. A route is built either from explicit values or from one CSV
 * line of 3 or 5 fields. When only one host and port is given, the browser side copies the agent
 * side.
 */
using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Central
{
    public class INIWebGateRoute
    {
        public String WebGateRouteCD { get; private set; }
        public String Agent_FQDN { get; private set; }
        public int Agent_Port { get; private set; }
        public String Browser_FQDN { get; private set; }
        public int Browser_Port { get; private set; }

        public INIWebGateRoute(String inWebGateRouteCD, String inFQDN, int inPort)
            : this(inWebGateRouteCD, inFQDN, inPort, inFQDN, inPort)
        {
        }

        public INIWebGateRoute(String inWebGateRouteCD, String inAgent_FQDN, int inAgent_Port, String inBrowser_FQDN, int inBrowser_Port)
        {
            WebGateRouteCD = inWebGateRouteCD;
            Agent_FQDN = inAgent_FQDN;
            Agent_Port = inAgent_Port;
            Browser_FQDN = inBrowser_FQDN;
            Browser_Port = inBrowser_Port;
        }

        public INIWebGateRoute(String inCSVString)
        {
            CSV csv = new CSV(inCSVString, CSV.StringStyle.TextInCSV);

            if ((csv.Items.Length != 3) && (csv.Items.Length != 5))
            {
                throw new UserException("WebGateRoute Error:" + inCSVString);
            }

            String CheckErrDetails;
            // The code is validated before any field is set; a failed check throws UserException
            // carrying the check result and the whole input line.
            Code_WebGateRouteCD.CheckResultCode rccheck = Code_WebGateRouteCD.Check(csv[0], out CheckErrDetails);
            if (rccheck != Code_WebGateRouteCD.CheckResultCode.Normal)
            {
                throw new UserException("WebGateRouteCD Error(" + rccheck.ToString() + "):" + inCSVString);
            }

            WebGateRouteCD = csv[0];
            Agent_FQDN = csv[1];
            // int.Parse raises FormatException, not UserException, for a non-numeric port.
            Agent_Port = int.Parse(csv[2]);

            // For example, three fields "X,h,80" give browser h:80, while five fields
            // "X,h,80,g,443" give browser g:443.
            if (csv.Items.Length == 3)
            {
                Browser_FQDN = Agent_FQDN;
                Browser_Port = Agent_Port;
            }
            else
            {
                Browser_FQDN = csv[3];
                Browser_Port = int.Parse(csv[4]);
            }
        }
    }
}
