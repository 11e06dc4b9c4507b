using System;
using Qualeria.Calculation.IO.Common.NS3459.V2012;

// Usage: Ns3459 read <file.xml>
if (args.Length != 2 || args[0] != "read")
{
    Console.Error.WriteLine("Usage: Ns3459 read <file.xml>");
    return 1;
}

var document = nstProsjektdata.LoadFromFile(args[1]);
Console.WriteLine($"Document: {document.GetProjectType()}");
Console.WriteLine($"Project: {document.Prosjekt.Navn}, process based: {document.Prosjekt.IsProcessBased()}");
foreach (var post in document.Prosjekt.Posts)
{
    var extras = post.Prisinfo as INS3459PrisInfoExtras;
    Console.WriteLine($"  {post.Postnr}\t{post.Prisinfo.Mengde} {post.Prisinfo.Enhet}\tx {extras?.Enhetspris}\t= {extras?.Sum}");
}
return 0;
