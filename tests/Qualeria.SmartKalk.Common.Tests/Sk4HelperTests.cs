using Newtonsoft.Json;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.SmartKalk.Common.IO;

namespace Qualeria.SmartKalk.Common.Tests;

public class Sk4HelperTests
{
    private readonly string _folder = Directory.CreateTempSubdirectory("sk5").FullName;

    [Fact]
    public void LoadWithDocuments_RebuildsGraphSettingsDocumentsAndRemovesTempFolder()
    {
        var sk5 = new Sk5File();
        var dirId = Guid.NewGuid();

        var (calculation, production, orders) = Sk4Helper.LoadSk5WithDocuments(sk5.Write(_folder), false, _folder, dirId);

        Assert.Equal(sk5.Calculation.Id, calculation.Id);
        var element = calculation.AllItems[sk5.Element.ID];
        Assert.Same(element, calculation.Root.OutEdges[1].Target);
        Assert.Same(element, ((FastGroup)calculation.Root.OutEdges[0].Target).OutEdges[0].Target);
        Assert.Equal(2, element.InEdges.Count);
        Assert.Equal(["Enebolig", "Vegger", "Yttervegg", "Bindingsverk", "Stender"], calculation.AllItems.Values.Select(i => i.Name).OrderBy(n => n == "Enebolig" ? 0 : n == "Vegger" ? 1 : n == "Yttervegg" ? 2 : n == "Bindingsverk" ? 3 : 4));
        Assert.Equal(5, calculation.AllEdges.Count());
        Assert.Equal([1, 2], calculation.Root.OrderedOutEdges.Select(e => e.SortOrder));

        Assert.Equal(650, element.CalculationSettings.Salary);
        Assert.Equal(700, calculation.AllItems[sk5.Group.ID].CalculationSettings.Salary);
        Assert.All(calculation.AllEdges, e => Assert.NotNull(e.CalculationSettings));
        Assert.Same(calculation.CalculationSettings, calculation.Root.CalculationSettings);

        Assert.Equal(sk5.DocumentFileIds[0].ToByteArray()[..4], calculation.AllDocuments[sk5.Element.ID][0].CurrentDocumentVersion.Bytes.Value);
        Assert.Equal(sk5.DocumentFileIds[1].ToByteArray()[..4], calculation.AllDocumentLinks[sk5.Element.ID][0].Document.CurrentDocumentVersion.Bytes.Value);
        Assert.Equal(sk5.DocumentFileIds[2].ToByteArray()[..4], calculation.AllNobbLinks[sk5.Resource.ID][0].NobbDoc.Document.CurrentDocumentVersion.Bytes.Value);
        Assert.Equal(sk5.DocumentFileIds[3].ToByteArray()[..4], calculation.AllDocuments[sk5.Calculation.Id][0].CurrentDocumentVersion.Bytes.Value);
        Assert.Equal(42 * 4 * (3 + 2), calculation.Root.UnitFullCost);

        Assert.True(production!.Items.ContainsKey(sk5.Resource.ID));
        Assert.Equal(2, orders.Count());
        Assert.False(Directory.Exists(Path.Combine(_folder, dirId.ToString())));
    }

    [Fact]
    public void LoadWithoutDocuments_LeavesBytesUnread()
    {
        var path = Directory.CreateDirectory(Path.Combine(_folder, "extract")).FullName;

        var (calculation, _, _, files) = Sk4Helper.LoadSk5WithoutDocuments(path, new Sk5File().Write(_folder), false);

        Assert.Equal(7, files.Length);
        Assert.All(calculation.AllDocuments.Values.SelectMany(d => d), d => Assert.Null(d.CurrentDocumentVersion.Bytes));
    }

    [Fact]
    public void Binder_IgnoresRecordedAssembly_AndRefusesForeignTypes()
    {
        var legacy = new Sk5File().Write(_folder, json => json.Replace(", Qualeria.Calculation.Common\"", ", Legacy.Calculation\""));
        Assert.Equal(5, Sk4Helper.LoadSk5WithDocuments(legacy, false, _folder, Guid.NewGuid()).Item1.AllItems.Count);

        var foreign = new Sk5File().Write(Directory.CreateTempSubdirectory("sk5").FullName,
            json => json.Replace("Qualeria.Calculation.Common.Dtos.CalculationSettings, Qualeria.Calculation.Common", "System.IO.FileInfo, System.IO"));
        Assert.Throws<JsonSerializationException>(() => Sk4Helper.LoadSk5WithDocuments(foreign, false, _folder, Guid.NewGuid()));

        var binder = new Qualeria.Utilities.LegacyJsonNamespaceBinder();
        Assert.Equal(typeof(List<FastEdge>), binder.BindToType("mscorlib", "System.Collections.Generic.List`1[[Qualeria.Calculation.Common.Fast.DTOs.FastEdge, Legacy.Calculation]]"));
        binder.BindToName(typeof(Dictionary<Guid, List<FastEdge>>), out var assembly, out var name);
        Assert.Equal(typeof(Dictionary<Guid, List<FastEdge>>), binder.BindToType(assembly, name));
        Assert.Throws<JsonSerializationException>(() => binder.BindToType("mscorlib", "System.Collections.Generic.List`1[[System.IO.FileInfo, System.IO]]"));
    }

    [Fact]
    public void MissingCalculationOrEdges_Throw()
    {
        var noData = new Sk5File().Write(_folder, withCalculation: false);
        Assert.Throws<FileNotFoundException>(() => Sk4Helper.LoadSk5WithDocuments(noData, false, _folder, Guid.NewGuid()));

        var empty = new Sk5File();
        empty.Calculation.Root.OutEdges.Clear();
        Assert.Throws<InvalidDataException>(() => Sk4Helper.LoadSk5WithDocuments(empty.Write(Directory.CreateTempSubdirectory("sk5").FullName), false, _folder, Guid.NewGuid()));
    }
}
