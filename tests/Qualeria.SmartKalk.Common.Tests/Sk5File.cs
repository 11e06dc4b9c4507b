using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Qualeria.Calculation.Common.Dtos;
using Qualeria.Calculation.Common.Fast;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Utilities;

namespace Qualeria.SmartKalk.Common.Tests;

/// <summary>
/// Writes a .sk5 as Sk4Helper reads it: a zip of SmartKalkData.json, ProductionData.json, OrderData.json and
/// "{id}.htf" document files. Root -> group (own settings) -> element; root -> the same element; element ->
/// post -> resource with a NOBB link; the element has a document and a document link, the calculation an
/// exported document.
/// </summary>
public class Sk5File
{
    public FastCalculation Calculation { get; } = new() { Id = Guid.NewGuid(), CalculationSettings = new CalculationSettings { Salary = 650 } };
    public FastItem Element { get; } = new() { ID = Guid.NewGuid(), Type = 'E', Name = "Yttervegg" };
    public FastGroup Group { get; } = new() { ID = Guid.NewGuid(), Name = "Vegger", CalculationSettings = new CalculationSettings { Salary = 700 } };
    public FastResource Resource { get; } = new() { ID = Guid.NewGuid(), Name = "Stender", UnitCost = 42 };
    public FastItem Post { get; set; }

    public Sk5File(FastItem? post = null)
    {
        Post = post ?? new FastItem { Type = 'P', Name = "Bindingsverk" };
        Post.ID = Guid.NewGuid();
        var documentId = Guid.NewGuid();
        Resource.NobbLinks = [new FastNobbLink { OwnerID = Resource.ID, NobbDoc = new FastNobbDoc { DocumentID = documentId, Document = new FastDocument { ID = documentId, OwnerID = Resource.ID } } }];
        Post.OutEdges = [new FastEdge { Target = Resource, Quantity = 4 }];
        Element.OutEdges = [new FastEdge { Target = Post, Quantity = 1 }];
        Element.Documents = [new FastDocument { ID = Guid.NewGuid(), OwnerID = Element.ID }];
        Element.DocumentLinks = [new FastDocumentLink { ID = Guid.NewGuid(), OwnerID = Element.ID, Document = new FastDocument { ID = Guid.NewGuid(), OwnerID = Element.ID } }];
        Group.OutEdges = [new FastEdge { Target = Element, Quantity = 3 }];
        Calculation.Root = new FastItem { ID = Guid.NewGuid(), Type = 'C', Name = "Enebolig", OutEdges = [new FastEdge { Target = Group, Quantity = 1, SortOrder = 2 }, new FastEdge { Target = Element, Quantity = 2, SortOrder = 1 }] };
        Calculation.ExportedDocuments = [new FastDocument { ID = Guid.NewGuid(), OwnerID = Calculation.Id }];
    }

    public Guid[] DocumentFileIds => [Element.Documents[0].ID, Element.DocumentLinks[0].ID, Resource.NobbLinks[0].NobbDoc.DocumentID, Calculation.ExportedDocuments[0].ID];

    /// <summary>Writes the zip; edit may change SmartKalkData.json's text, withCalculation false leaves it out.</summary>
    public string Write(string folder, Func<string, string>? edit = null, bool withCalculation = true)
    {
        var content = Directory.CreateDirectory(Path.Combine(folder, "content")).FullName;
        var serializer = new JsonSerializer { PreserveReferencesHandling = PreserveReferencesHandling.All, TypeNameHandling = TypeNameHandling.Auto, SerializationBinder = new LegacyJsonNamespaceBinder() };
        string Json(object value, bool fast)
        {
            var writer = new StringWriter();
            if (fast)
                foreach (var converter in FastJsonConverters.GetAll()) serializer.Converters.Add(converter);
            serializer.Serialize(writer, value);
            serializer.Converters.Clear();
            return writer.ToString();
        }
        if (withCalculation)
            File.WriteAllText(Path.Combine(content, "SmartKalkData.json"), (edit ?? (s => s))(Json(Calculation, true)));
        File.WriteAllText(Path.Combine(content, "ProductionData.json"), Json(new Qualeria.Production.Common.Dtos.Production { Items = { [Resource.ID] = new() } }, false));
        File.WriteAllText(Path.Combine(content, "OrderData.json"), Json(new List<Order> { new(), new() }, false));
        foreach (var id in DocumentFileIds)
            File.WriteAllBytes(Path.Combine(content, $"{id}.htf"), id.ToByteArray()[..4]);
        var file = Path.Combine(folder, "calculation.sk5");
        new FastZip().CreateZip(file, content, false, null);
        return file;
    }
}
