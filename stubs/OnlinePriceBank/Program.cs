// Stand-in for the online price bank service: OnlinePriceBank <catalogue.json> <credential> [url]
using OnlinePriceBank;

if (args.Length < 2)
{
    Console.Error.WriteLine("Usage: OnlinePriceBank <catalogue.json> <credential> [url]");
    return 1;
}
var app = OnlinePriceBankService.Create(OnlinePriceBankService.Load(args[0]), args[1], args.Length > 2 ? args[2] : "http://127.0.0.1:5080");
await app.RunAsync();
return 0;
