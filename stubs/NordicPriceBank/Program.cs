// Stand-in for the Nordic price bank API and its identity server:
// NordicPriceBank <catalogue.json> <clientId> <clientSecret> [url]
using NordicPriceBank;

if (args.Length < 3)
{
    Console.Error.WriteLine("Usage: NordicPriceBank <catalogue.json> <clientId> <clientSecret> [url]");
    return 1;
}
var app = NordicPriceBankService.Create(NordicPriceBankService.Load(args[0]), args[1], args[2], args.Length > 3 ? args[3] : "http://127.0.0.1:5090");
await app.RunAsync();
return 0;
