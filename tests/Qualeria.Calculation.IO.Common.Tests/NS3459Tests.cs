using Qualeria.Calculation.IO.Common.NS3459.V2012;

namespace Qualeria.Calculation.IO.Common.Tests;

public class NS3459Tests
{
    private static nstProsjektdata Document(INS3459Prosjekt project, params INS3459Post[] posts)
    {
        project.Navn = "Enebolig";
        foreach (var post in posts) project.AddPost(post);
        var document = new nstProsjektdata();
        document.SetProsjekt(project);
        return document;
    }

    private static T Post<T>(T post, string number, decimal quantity, string unit, decimal unitPrice) where T : INS3459Post
    {
        post.Postnr = number;
        post.Prisinfo.Mengde = quantity;
        post.Prisinfo.Enhet = unit;
        ((INS3459PrisInfoExtras)post.Prisinfo).Enhetspris = unitPrice;
        ((INS3459PrisInfoExtras)post.Prisinfo).Sum = quantity * unitPrice;
        return post;
    }

    private static IEnumerable<(string, decimal, string, decimal, decimal)> Figures(nstProsjektdata document) =>
        document.Prosjekt.Posts.Select(p => (p.Postnr, p.Prisinfo.Mengde, p.Prisinfo.Enhet, ((INS3459PrisInfoExtras)p.Prisinfo).Enhetspris, ((INS3459PrisInfoExtras)p.Prisinfo).Sum));

    [Fact]
    public void ProjectData_RoundTripsThroughTextAndFile()
    {
        var process = Document(new nstProsjektProsessProsjektdata(), Post(new nstPostProsessProsjektdata(), "01.1", 12.5m, "m2", 480m), Post(new nstPostProsessProsjektdata(), "01.2", 3m, "stk", 95.5m));
        var ns = Document(new nstProsjektNSProsjektdata(), Post(new nstPostNSProsjektdata(), "02", 40m, "m", 12m));
        var file = Path.Combine(Path.GetTempPath(), $"ns3459-{Guid.NewGuid():N}.xml");

        var readProcess = nstProsjektdata.Deserialize(process.Serialize());
        ns.SaveToFile(file);
        var readNs = nstProsjektdata.LoadFromFile(file);

        Assert.Equal([("01.1", 12.5m, "m2", 480m, 6000m), ("01.2", 3m, "stk", 95.5m, 286.5m)], Figures(readProcess));
        Assert.Equal([("02", 40m, "m", 12m, 480m)], Figures(readNs));
        Assert.True(readProcess.Prosjekt.IsProcessBased());
        Assert.False(readNs.Prosjekt.IsProcessBased());
        Assert.Equal("Enebolig", readNs.Prosjekt.Navn);
        Assert.Equal(NS3459ProjectType.ProjectData, readNs.GetProjectType());
    }

    [Fact]
    public void DocumentKinds_AndProjectChecks()
    {
        Assert.Equal(NS3459ProjectType.AccountSettlement, new nstAvregning().GetProjectType());
        Assert.Equal(NS3459ProjectType.Tender, new nstPrisforesporsel().GetProjectType());
        Assert.Equal(NS3459ProjectType.Quotation, new nstPristilbud().GetProjectType());
        Assert.Throws<InvalidCastException>(() => new nstProsjektdata().SetProsjekt(new nstProsjektNSPristilbud()));
        Assert.True(new nstProsjektProsessAvregning().IsProcessBased());
        Assert.False(new nstProsjektNSPrisforesporsel().IsProcessBased());
    }

    [Fact]
    public void HandWrittenDocument_IsRead()
    {
        const string xml = """
            <nstProsjektdata xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
              <ProsjektNS xmlns="http://www.standard.no/ns3459">
                <Navn>Garasje</Navn>
                <Poster>
                  <Post><Postnr>7</Postnr><Prisinfo><Enhet>m3</Enhet><Mengde>2.5</Mengde><Enhetspris>1000</Enhetspris><Sum>2500</Sum></Prisinfo></Post>
                </Poster>
              </ProsjektNS>
            </nstProsjektdata>
            """;

        var document = nstProsjektdata.Deserialize(xml);

        Assert.Equal("Garasje", document.Prosjekt.Navn);
        Assert.Equal([("7", 2.5m, "m3", 1000m, 2500m)], Figures(document));
    }
}
