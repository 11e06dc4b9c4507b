using System;
using System.IO;
using BimAccess.Common;
using BimAccess.Common.Dtos;
using Newtonsoft.Json;

// Usage: BimAccess <containment.json> <ifcType> <globalId>
//        BimAccess status <jobStatus.json>
if (args.Length == 2 && args[0] == "status")
{
    var status = JsonConvert.DeserializeObject<JobStatus>(File.ReadAllText(args[1]));
    Console.WriteLine($"State: {status.GetState()}");
    return 0;
}
if (args.Length != 3)
{
    Console.Error.WriteLine("Usage: BimAccess <containment.json> <ifcType> <globalId> | status <jobStatus.json>");
    return 1;
}

var structure = JsonConvert.DeserializeObject<ContainmentStructure>(File.ReadAllText(args[0]));
Console.WriteLine($"Nodes of type {args[1]}:");
foreach (var root in structure.Roots)
{
    foreach (var node in ContainmentStructureHelper.FindNodes(root, args[1]))
    {
        Console.WriteLine($"  {node.GlobalId}\t{node.IfcType}\t{node.Text}");
    }
}
var found = ContainmentStructureHelper.GetNode(structure, args[2]);
Console.WriteLine(found == null ? $"Node {args[2]}: not found" : $"Node {args[2]}: {found.IfcType}\t{found.Text}");
return 0;
