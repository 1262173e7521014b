using System;
using System.IO;
using System.Linq;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Central;

// The INI helper's part: with no argument, print the settings records (a new store is saved with
// every default first); with a FILE of "Key=Value" lines, save them and print what they load.
try
{
    if (args.Length == 0)
    {
        foreach (string lsRecord in INISystemValues.GetINIStrings())
        {
            Console.WriteLine(lsRecord);
        }
        return 0;
    }

    INISystemValues.SaveINIStrings(File.ReadAllLines(args[0]));

    INISystemValues loValues = INISystemValues.GetInstance();

    foreach (INIOwnerAttribute loAttribute in loValues.INIOwnerAttributes)
    {
        INISharedDBGroup loGroup = loAttribute.INISharedDBGroup;
        string lsNodeTypes = string.Join(", ", loAttribute.INISalesNodeTypeGroup.AllowSalesNodeTypes.Select(loValues.EditNodeType));

        Console.WriteLine($"OwnerAttribute {loAttribute.OwnerAttributeCD}: SharedDBGroup {loGroup.SharedDBGroupCD} [{string.Join(";", loGroup.SharedDBCDs)}], node types: {lsNodeTypes}");
    }

    foreach (INIWebGateRoute loRoute in loValues.INIWebGateRoutes)
    {
        Console.WriteLine($"WebGateRoute {loRoute.WebGateRouteCD}: agent {loRoute.Agent_FQDN}:{loRoute.Agent_Port}, browser {loRoute.Browser_FQDN}:{loRoute.Browser_Port}");
    }
    return 0;
}
catch (UserException loException)
{
    Console.Error.WriteLine(loException.Message);
    return 1;
}
