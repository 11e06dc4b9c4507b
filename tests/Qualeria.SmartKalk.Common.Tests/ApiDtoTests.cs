using Qualeria.Calculation.Common;
using Qualeria.Calculation.Common.Dtos;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Calculation.Common.Menu;
using Qualeria.SmartKalk.Common.Cache;
using Qualeria.SmartKalk.Common.Dtos;
using Qualeria.SmartKalk.Common.Dtos.Calculation;
using Qualeria.SmartKalk.Common.Dtos.ClientApp;
using Qualeria.SmartKalk.Common.Dtos.Params;
using Qualeria.SmartKalk.Common.Extensions;

namespace Qualeria.SmartKalk.Common.Tests;

public class ApiDtoTests
{
    [Fact]
    public void LevelsStructure_CopiesMenuItemWithFullNumber()
    {
        var item = new MenuItem { Number = " 12 ", Name = "Vinduer", Level = 3, EdgeCount = 2, Markup = 12.5f, Parent = new MenuItem { Number = "2", Parent = new MenuItem { Number = "1" } } };

        var levels = new LiteLevelsStructure(item);

        Assert.Equal(("1.2. 12 ", "12", 12, true), (levels.FullNumber, levels.NumberTrimmed, levels.NumberAsInt, levels.IsNumeric));
        Assert.Equal(("12 Vinduer", 3, true, true, "12.5 %"), (levels.DisplayName, levels.Level, levels.HasEdges, levels.HasMarkup, levels.MarkupString));
        var plain = new LiteLevelsStructure(new MenuItem { Number = "A" });
        Assert.Equal(("A", null, false, false, false, ""), (plain.FullNumber, plain.NumberAsInt, plain.IsNumeric, plain.HasEdges, plain.HasMarkup, plain.MarkupString));
    }

    [Fact]
    public void Helpers_SettingsFactoriesFoldersOrderingChangesAndComparison()
    {
        var details = new LiteCalculationDetails { TimeTariffFactorTimber = 9, TimeTariffFactorMasonry = 9 };
        details.SetSettings(new CalculationSettings { Salary = 650, ProfitFastener = 12, VAT = 25, UseNewTimeTariff = true, ElectroTariffData = "el", TimeTariffFactorMasonry = 1.5 });
        Assert.Equal((650d, 12d, 25d, true, "el", null, 1.5), (details.DefaultSalary, details.DefaultProfitFasteningMaterials, details.DefaultVAT, details.UseNewTimeTariff, details.ElectroTariffData, details.TimeTariffFactorTimber, details.TimeTariffFactorMasonry));
        Assert.Equal(12.5, new LiteEdge { Quantity = 10, QuantityAmendment = 2, QuantityDelta = 0.5 }.QuantitySum);

        var id = Guid.NewGuid();
        Assert.Equal((true, id, "Kopi"), (CopyCalculationResponse.Successful(id, "Kopi").Success, CopyCalculationResponse.Successful(id, "Kopi").CalculationId, CopyCalculationResponse.Successful(id, "Kopi").Name));
        Assert.Equal((false, null, "feil"), (CopyCalculationResponse.Failed("feil").Success, CopyCalculationResponse.Failed("feil").CalculationId, CopyCalculationResponse.Failed("feil").ErrorMessage));
        Assert.Equal((false, "locked"), (DeleteCalculationResultItem.Failed(id, "locked").Success, DeleteCalculationResultItem.Failed(id, "locked").ErrorCode));
        Assert.True(DeleteCalculationResultItem.Deleted(id).Success);
        Assert.Equal((true, 7L), (SaveCalculationChangesResponse.Successful(7).Success, SaveCalculationChangesResponse.Successful(7).NewVersion));
        var conflict = new ConflictInfoDto { ServerVersion = 8 };
        Assert.Equal((false, 0L, null), (SaveCalculationChangesResponse.WithConflict(conflict).Success, SaveCalculationChangesResponse.WithConflict(conflict).NewVersion, SaveCalculationChangesResponse.WithConflict(conflict).ErrorMessage));
        var tags = new List<SelectedTagDto> { new() };
        Assert.Same(tags, UpdateItemTagsResponse.Successful(3, tags).SelectedTags);
        Assert.Same(conflict, UpdateItemTagsResponse.WithConflict(conflict).Conflict);

        var folder = new LiteFolder();
        folder.Add(new LiteDocument());
        Assert.Equal(("F", "D"), (folder.FolderOrDocumentType, folder.Items[0].FolderOrDocumentType));
        Assert.Throws<NotImplementedException>(() => new LiteDocument().Add(folder));

        var paging = new PartialListInfo();
        paging.SetOrderByIfEmpty<LiteFolder>(f => f.Name);
        paging.SetOrderByIfEmpty<LiteFolder>(f => f.FileName);
        Assert.Equal("Name", paging.OrderBy);
        var byId = new PartialListInfo();
        byId.SetOrderByIfEmpty<LiteFolder>(f => f.Id);
        Assert.Equal("Id", byId.OrderBy);
        Assert.Throws<ArgumentException>(() => new PartialListInfo().SetOrderByIfEmpty<LiteFolder>(f => f.ToString()));

        var change = new AddPostAndResourceChange(new NewCalculationItem { Name = "Gips", Number = "4711", Unit = "m2", Price = 80, Quantity = 12, Markup = 15 }, "3000");
        Assert.Equal(("Gips", "4711", 80d, 12d, 15d, ResourceKind.Material, "3000"), (change.Name, change.ArticleNumber, change.Rate, change.Quantity, change.Markup, change.ResourceKind, change.Account));
        Assert.NotEqual(change.PostId, change.ResourceId);

        var cached = new CachedCalculation(new FastCalculation(), id);
        Assert.Equal((id, false, false, 0), (cached.CompanyId, cached.IsNew, cached.IsOffer, cached.Changes.Count));
        Assert.NotEqual(cached.TransactionId, new CachedCalculation(cached.Calculation, id).TransactionId);

        Assert.True(Comparison.AreEqual(null!, ""));
        Assert.False(Comparison.AreEqual("a", "A"));
        Assert.True(Comparison.AreEqual("a", "a"));
    }
}
