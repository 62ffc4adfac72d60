using System;

namespace Cysano.BaoTa.Example
{
    /// <summary>
    /// Prints the request a caller would POST to the panel for one API short name. Sends nothing.
    /// </summary>
    public static class Program
    {
        public static void Main(String[] args)
        {
            if (args.Length == 0 || !BaoTaHelper.Urls.TryGetValue(args[0], out var path))
            {
                Console.WriteLine("usage: dotnet run --project example -- <action>, an API short name such as GetSystemTotal");
                return;
            }

            var set = BTSettings.Current;
            var requestTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            Console.WriteLine("POST " + set.BtPanel + path);
            Console.WriteLine("request_time=" + requestTime);
            Console.WriteLine("request_token=" + BaoTaHelper.GetSign(requestTime, set.BtKey));
        }
    }
}
