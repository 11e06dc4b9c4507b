using Qualeria.Ecommerce.Dtos;

namespace Qualeria.Ecommerce.Dtos.Tests;

public class EcommerceDtosTests
{
    private static PartnerSettings Partner(bool common, string securityKey) => new()
    {
        SecurityKey = securityKey,
        HasCommonKeyForAllCustomerNos = common,
        Keys = { new CustomerKey { CustomerNo = "100", SecurityKey = "key-100" }, new CustomerKey { CustomerNo = "100", SecurityKey = "later" } },
    };

    [Fact]
    public void GetSecurityKey_FollowsDocumentedOrder()
    {
        Assert.Equal("common", Partner(true, "common").GetSecurityKey("100"));
        Assert.Equal("main", Partner(false, "main").GetSecurityKey(""));
        Assert.Equal("key-100", Partner(false, "main").GetSecurityKey("100"));
        Assert.Null(Partner(false, "main").GetSecurityKey("200"));
        Assert.Null(Partner(false, null).GetSecurityKey(null));
    }

    [Fact]
    public void DisplayNames_AndHasErrors()
    {
        Assert.Equal("100 - Acme", new CustomerDTO { CustomerNo = "100", CustomerName = "Acme" }.DisplayName);
        Assert.Equal("7 - Site", new EdiProjectDTO { Id = "7", Name = "Site" }.DisplayName);
        Assert.Equal("X1 (7) - Site", new EdiProjectDTO { Id = "7", ExternalId = "X1", Name = "Site" }.DisplayName);
        Assert.Equal("Main", new WareHouseDTO { WarehouseName = "Main" }.DisplayName);
        Assert.Equal("W1 Main", new WareHouseDTO { Warehouse = "W1", WarehouseName = "Main" }.DisplayName);
        Assert.False(new GenericResult<int>().HasErrors);
        Assert.False(new GenericResult<int> { Errors = [] }.HasErrors);
        Assert.True(new GenericResult<int> { Errors = ["bad"] }.HasErrors);
    }
}
