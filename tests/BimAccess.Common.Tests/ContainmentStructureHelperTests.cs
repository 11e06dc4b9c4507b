using BimAccess.Common;
using BimAccess.Common.Dtos;
using Newtonsoft.Json;

namespace BimAccess.Common.Tests;

public class ContainmentStructureHelperTests
{
    private const string Json = """
        {"roots":[{"globalId":"site","ifcType":"IfcSite","subItems":[
          {"globalId":"wall-direct","ifcType":"IfcWall","text":"direct"}],
          "groupedItems":[{"group":"Storey 1","subItems":[
            {"globalId":"wall-grouped","ifcType":"IFCWALL","text":"grouped","subItems":[
              {"globalId":"dup","ifcType":"IfcDoor","text":"first"}]}]}]},
          {"globalId":"dup","ifcType":"IfcDoor","text":"second"}]}
        """;

    private static ContainmentStructure Read() => JsonConvert.DeserializeObject<ContainmentStructure>(Json)!;

    [Fact]
    public void FindNodes_ReturnsGroupedThenDirectThenNode_IgnoringCase()
    {
        var root = Read().Roots[0];
        root.IfcType = "ifcwall";

        var found = ContainmentStructureHelper.FindNodes(root, "IfcWall").Select(n => n.GlobalId);

        Assert.Equal(new[] { "wall-grouped", "wall-direct", "site" }, found);
        Assert.Empty(ContainmentStructureHelper.FindNodes(root, "IfcRoof"));
    }

    [Fact]
    public void GetNode_FindsFirstInPreOrder_AndNullOtherwise()
    {
        var structure = Read();

        Assert.Equal("first", ContainmentStructureHelper.GetNode(structure, "dup").Text);
        Assert.Equal("direct", ContainmentStructureHelper.GetNode(structure, "wall-direct").Text);
        Assert.Null(ContainmentStructureHelper.GetNode(structure, "WALL-DIRECT"));
        Assert.Null(ContainmentStructureHelper.GetNode(structure, "missing"));
        Assert.Null(ContainmentStructureHelper.GetNode(null, "dup"));
    }

    [Theory]
    [InlineData("done", JobState.Done)]
    [InlineData("CANCELLED", JobState.Cancelled)]
    [InlineData("Error", JobState.Error)]
    [InlineData("bogus", JobState.Unknown)]
    [InlineData(null, JobState.Unknown)]
    public void GetState_MapsStatusIgnoringCase(string? status, JobState expected)
    {
        Assert.Equal(expected, new JobStatus { Status = status }.GetState());
        Assert.Equal(expected, new CreateRevisionResult { Status = status }.GetState());
    }
}
