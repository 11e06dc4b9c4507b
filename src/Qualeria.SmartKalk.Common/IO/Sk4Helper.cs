/*
 * Unpacks a zipped calculation archive into a temporary folder and rebuilds an in-memory
 * calculation graph, plus optional production and order data, from the JSON files found there.
 * LoadSk5WithDocuments chooses the folder and calls LoadSk5WithoutDocuments, which extracts and
 * deserializes through LoadSk5Core. It then attaches document bytes read from .htf files and
 * deletes the folder. LoadSk5Core restores the graph's back-links and inherited settings through
 * GetAllEdges, then builds lookup dictionaries in SetupDictionaries. Document loading reads those
 * dictionaries, so it must run after them.
 */
using Qualeria.Calculation.Common;
using Qualeria.Calculation.Common.Dtos;
using Qualeria.Calculation.Common.Fast;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Calculation.Common.Interfaces;
using Qualeria.Production.Common;
using Qualeria.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Qualeria.SmartKalk.Common.IO;

public class Sk4Helper
{
    /// <summary>
    /// Returns the calculation with document bytes already in memory, so the temporary folder can
    /// be removed before returning. Example: with an empty tempPath the folder is
    /// &lt;temp&gt;/Sk5Temp/&lt;new guid&gt; and dirId is not used; with tempPath "/work" and dirId
    /// g it is /work/g.
    /// </summary>
    public static (FastCalculation, Qualeria.Production.Common.Dtos.Production?, IEnumerable<Order>) LoadSk5WithDocuments(string fileName, bool runRtfConversion, string tempPath, Guid dirId)
    {
        var sk5TempPath = string.IsNullOrEmpty(tempPath) ? GetSk5TempPath(Guid.NewGuid()) : GetSk5TempPath(tempPath, dirId);
        try
        {
            var (fc, prod, ord, files) = LoadSk5WithoutDocuments(sk5TempPath, fileName, runRtfConversion);
            ReadDocumentBytesFromExtractedZip(fc, files);
            return (fc, prod, ord);
        }
        finally
        {
            // Runs on success and failure alike; a failed delete is logged and swallowed, so it
            // does not replace the load result or the original exception.
            if (Directory.Exists(sk5TempPath)) // delete the temp folder content
            {
                try
                {
                    Directory.Delete(sk5TempPath, true);
                }
                catch (Exception ex)
                {
                    FileUtils.LogError(ex, "Qualeria");
                }
            }
        }
    }

    /// <summary>
    /// Expects path to be a writable folder; the extracted files stay there and are returned so the
    /// caller can pick up document files later. Production and order data come back null when their
    /// files are absent.
    /// </summary>
    public static (FastCalculation, Qualeria.Production.Common.Dtos.Production?, IEnumerable<Order>, string[] files) LoadSk5WithoutDocuments(string path, string fileName, bool runRtfConversion)
    {
        var (fc, files) = LoadSk5Core(path, fileName, runRtfConversion);
        // A null calculation, a null root and a root without outgoing edges all count as zero and
        // are rejected, which also guarantees that LoadSk5Core has built the lookup dictionaries.
        if ((fc?.Root?.OutEdges?.Count ?? 0) == 0)
            throw new InvalidDataException("No SmartKalk data found");

        Qualeria.Production.Common.Dtos.Production? prod = null;
        // Matching uses the end of the full path, so the first listed file whose name ends with
        // this text is taken.
        var productionFile = files.FirstOrDefault(i => i.EndsWith("ProductionData.json"));
        if (productionFile != null)
            prod = LoadProduction(productionFile);

        List<Order>? order = null;
        var orderFile = files.FirstOrDefault(i => i.EndsWith("OrderData.json"));
        if (orderFile != null)
            order = LoadOrders(orderFile);

        return (fc, prod, order, files);
    }

    private static (FastCalculation, string[]) LoadSk5Core(string tempPath, string fileName, bool runRtfConversion)
    {
        FastCalculation? calc = null;
        // The archive is unpacked first because every later step reads the extracted files from
        // disk.
        new FastZip().ExtractZip(fileName, tempPath, string.Empty);

        // GetFiles lists only the top level of the folder, so only entries at the archive root are
        // found here and in the later lookups.
        var files = Directory.GetFiles(tempPath);

        var file = files.FirstOrDefault(i => i.EndsWith("SmartKalkData.json"));
        if (file == null)
            throw new FileNotFoundException("Could not find SmartKalk data in extracted zip file");

        using (var fs = new FileStream(file, FileMode.Open))
        {
            using (var sr = new StreamReader(fs))
            {
                using (var reader = new JsonTextReader(sr))
                {
                    // Reference preservation makes shared objects, such as an item targeted by
                    // several edges, come back as one instance, which the graph fix-ups rely on;
                    // Auto type names let polymorphic members deserialize to their concrete types,
                    // resolved through the binder set below.
                    var serializer = new JsonSerializer
                    {
                        PreserveReferencesHandling = PreserveReferencesHandling.All,
                        TypeNameHandling = TypeNameHandling.Auto,
                    };
                    foreach (var convert in FastJsonConverters.GetAll())
                        serializer.Converters.Add(convert);

                    serializer.SerializationBinder = new LegacyJsonNamespaceBinder();

                    calc = serializer.Deserialize<FastCalculation>(reader);

                    // Graph set-up runs only when the root has an edge collection; otherwise the
                    // calculation is returned as deserialized and the caller rejects it.
                    if (calc?.Root?.OutEdges != null)
                    {
                        // The settings-aware overload walks the whole graph, restoring InEdges
                        // back-links and filling missing settings with the calculation-wide ones.
                        calc.AllEdges = GetAllEdges(calc.CalculationSettings, calc.Root.OutEdges).Select(e => (FastEdge)e);
                        if (calc.Root.CalculationSettings == null)
                            calc.Root.CalculationSettings = calc.CalculationSettings;

                        // Must follow the AllEdges assignment, since the item dictionary is built
                        // from its targets.
                        SetupDictionaries(calc);
                    }
                }
            }
        }

        return (calc, files);
    }

    /// <summary>
    /// Uses the same reference and type handling as the main data but no custom converters; a JSON
    /// null yields null.
    /// </summary>
    private static List<Order> LoadOrders(string orderFile)
    {
        List<Order>? ret = null;
        using (var fs = new FileStream(orderFile, FileMode.Open))
        {
            using (var sr = new StreamReader(fs))
            {
                using (var reader = new JsonTextReader(sr))
                {
                    var serializer = new JsonSerializer
                    {
                        PreserveReferencesHandling = PreserveReferencesHandling.All,
                        TypeNameHandling = TypeNameHandling.Auto,
                        SerializationBinder = new LegacyJsonNamespaceBinder(),
                    };
                    ret = serializer.Deserialize<List<Order>>(reader);
                }
            }
        }
        return ret;
    }

    private static Qualeria.Production.Common.Dtos.Production? LoadProduction(string productionFile)
    {
        Qualeria.Production.Common.Dtos.Production? ret = null;

        using (var fs = new FileStream(productionFile, FileMode.Open))
        {
            using (var sr = new StreamReader(fs))
            {
                using (var reader = new JsonTextReader(sr))
                {
                    var serializer = new JsonSerializer
                    {
                        PreserveReferencesHandling = PreserveReferencesHandling.All,
                        TypeNameHandling = TypeNameHandling.Auto,
                        SerializationBinder = new LegacyJsonNamespaceBinder(),
                    };
                    ret = serializer.Deserialize<Qualeria.Production.Common.Dtos.Production>(reader);
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Looks for a .htf file named after each document ID, document-link ID and Nobb link
    /// DocumentID; when none matches, FirstOrDefault gives null and File.Exists(null) is false, so
    /// that entry is skipped without error.
    /// </summary>
    private static void ReadDocumentBytesFromExtractedZip(FastCalculation calculation, string[] files)
    {
        foreach (var docsByItemId in calculation.AllDocuments)
        {
            foreach (var doc in docsByItemId.Value)
            {
                var docFile = files.FirstOrDefault(i => i.EndsWith(doc.ID + ".htf"));
                if (File.Exists(docFile))
                {
                    // The bytes are read now and captured by the lambda, so the value stays valid
                    // after LoadSk5WithDocuments deletes the folder.
                    var bytes = File.ReadAllBytes(docFile);
                    doc.CurrentDocumentVersion.Bytes = new(() => bytes);
                }
            }
        }

        foreach (var linksByItemId in calculation.AllDocumentLinks)
        {
            foreach (var link in linksByItemId.Value)
            {
                // Links are matched by the link's own ID, but the bytes go onto the linked
                // document.
                var docFile = files.FirstOrDefault(i => i.EndsWith(link.ID + ".htf"));
                if (File.Exists(docFile))
                {
                    var bytes = File.ReadAllBytes(docFile);
                    link.Document.CurrentDocumentVersion.Bytes = new(() => bytes);
                }
            }
        }

        foreach (var linksByItemId in calculation.AllNobbLinks)
        {
            foreach (var nobbLink in linksByItemId.Value)
            {
                // Here the file name comes from the Nobb document's DocumentID rather than the
                // link ID, and the cast to FastNobbDoc reaches its Document.
                var docFile = files.FirstOrDefault(i => i.EndsWith(nobbLink.NobbDoc!.DocumentID + ".htf"));
                if (File.Exists(docFile))
                {
                    var bytes = File.ReadAllBytes(docFile);
                    ((FastNobbDoc)nobbLink.NobbDoc).Document.CurrentDocumentVersion.Bytes = new(() => bytes);
                }
            }
        }
    }

    /// <summary>
    /// Creates the folder if needed so extraction has a target; a fresh Guid per call gives each
    /// load its own folder.
    /// </summary>
    private static string GetSk5TempPath(Guid id)
    {
        string tempFolder = FileUtils.GetTemporaryFolder();
        string path = Path.Combine(tempFolder, "Sk5Temp", id.ToString());
        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);

        return path;
    }

    /// <summary>
    /// Nests the folder under the caller's directory by id; only this subfolder is deleted
    /// afterwards.
    /// </summary>
    private static string GetSk5TempPath(string tempDir, Guid id)
    {
        string path = Path.Combine(tempDir, id.ToString());
        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);

        return path;
    }

    /// <summary>
    /// Collects every edge reachable from rootEdges, each once, with List.Contains deciding
    /// duplicates. Back-links and settings for root edges are fixed here only when the back-link
    /// was missing; deeper edges get back-links from the other overload and get settings here when
    /// first added. Example: root→A (e1), A→B (e2), A→C (e3), C→B (e4): the recursive call on A's
    /// edges returns [e2, e3, e4], so the result is [e1, e2, e3, e4].
    /// </summary>
    private static IEnumerable<ICalculationEdge> GetAllEdges(ICalculationSettings settings, IEnumerable<ICalculationEdge> rootEdges)
    {
        var allEdges = rootEdges.ToList();
        // Iterates a snapshot because allEdges grows inside the loop; edges added later were
        // already walked by the recursive call.
        foreach (var edge in allEdges.ToList())
        {
            // Deserialized targets may lack their incoming edge, so it is added to make each
            // target list the edge that reaches it.
            if (edge.Target.InEdges.Contains(edge) == false)
            {
                ((FastItem)edge.Target).InEdges.Add((FastEdge)edge);
                if (edge.Target.CalculationSettings == null)
                    ((FastItem)edge.Target).CalculationSettings = settings;
                if (edge.CalculationSettings == null)
                    ((FastEdge)edge).CalculationSettings = settings;
            }

            var otherEdges = GetAllEdges(edge.Target.OutEdges);
            if (otherEdges != null)
            {
                foreach (var otherEdge in otherEdges)
                {
                    if (!allEdges.Contains(otherEdge))
                    {
                        allEdges.Add(otherEdge);
                        if (otherEdge.Target.CalculationSettings == null)
                            ((FastItem)otherEdge.Target).CalculationSettings = settings;
                        if (otherEdge.CalculationSettings == null)
                            ((FastEdge)otherEdge).CalculationSettings = settings;
                    }
                }
            }
        }
        return allEdges;
    }

    /// <summary>
    /// Same walk without settings; its recursion depth follows the depth of the graph.
    /// </summary>
    private static IEnumerable<ICalculationEdge> GetAllEdges(IEnumerable<ICalculationEdge> rootEdges)
    {
        var allEdges = rootEdges.ToList();
        foreach (var edge in allEdges.ToList())
        {
            if (edge.Target.InEdges.Contains(edge) == false)
            {
                ((FastItem)edge.Target).InEdges.Add((FastEdge)edge);
            }

            var otherEdges = GetAllEdges(edge.Target.OutEdges);
            if (otherEdges != null)
            {
                foreach (var otherEdge in otherEdges)
                {
                    if (!allEdges.Contains(otherEdge))
                    {
                        allEdges.Add(otherEdge);
                    }
                }
            }
        }
        return allEdges;
    }

    private static void SetupDictionaries(FastCalculation calc)
    {
        // Items come from edge targets, so an item reached by several edges collapses through
        // Distinct; two distinct item instances sharing an ID would make ToDictionary throw.
        calc.AllItems = calc.AllEdges.Select(i => (FastItem)i.Target).Distinct().ToDictionary(i => i.ID);

        // The root is normally no edge's target, so it is added explicitly.
        if (!calc.AllItems.ContainsKey(calc.Root.ID))
            calc.AllItems.Add(calc.Root.ID, (FastItem)calc.Root);

        // Each item's document list is keyed by its first document's OwnerID, so items without
        // documents are absent rather than mapped to empty lists.
        calc.AllDocuments = calc.AllItems
            .Where(i => i.Value.Documents != null && i.Value.Documents.Any())
            .Select(i => i.Value.Documents!.ToList())
            .ToDictionary(i => i[0].OwnerID);

        calc.AllDocumentLinks = calc.AllItems
            .Where(i => i.Value.DocumentLinks != null && i.Value.DocumentLinks.Any())
            .Select(i => i.Value.DocumentLinks!.ToList())
            .ToDictionary(i => i[0].OwnerID);

        // Only resource items contribute Nobb links.
        calc.AllNobbLinks = calc.AllItems
            .Values
            .OfType<FastResource>()
            .Where(i => i.NobbLinks != null && i.NobbLinks.Any())
            .Select(i => i.NobbLinks.ToList())
            .ToDictionary(i => i[0].OwnerID);

        // Exported documents are stored under the calculation's own Id; Add throws if an item
        // already uses that key.
        if (calc.ExportedDocuments != null)
            calc.AllDocuments.Add(calc.Id, calc.ExportedDocuments);

        if (calc.ExportedDocumentLinks != null)
            calc.AllDocumentLinks.Add(calc.Id, calc.ExportedDocumentLinks);
    }
}
