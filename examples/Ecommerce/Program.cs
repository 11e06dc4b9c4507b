using System;
using System.IO;
using System.Text.Json;
using Qualeria.Ecommerce.Dtos;

// Usage: Ecommerce <partnerSettings.json> [customerNo]
if (args.Length < 1)
{
    Console.Error.WriteLine("Usage: Ecommerce <partnerSettings.json> [customerNo]");
    return 1;
}

var settings = JsonSerializer.Deserialize<PartnerSettings>(File.ReadAllText(args[0]), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
var customerNo = args.Length > 1 ? args[1] : "";
Console.WriteLine($"Partner {settings.Name}, customer '{customerNo}': {settings.GetSecurityKey(customerNo) ?? "(no key)"}");
return 0;
