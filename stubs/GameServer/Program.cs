// Stands in for the game's server: the program (dotnet GameServer.dll [--port N], default 8600) runs until Ctrl+C or SIGTERM.
namespace GameServer
{
    static class Program
    {
        static async Task Main(string[] args)
        {
            int i = Array.IndexOf(args, "--port");
            var host = await ServerHost.StartAsync(i >= 0 && i + 1 < args.Length ? int.Parse(args[i + 1]) : 8600);
            Console.WriteLine("GameServer listening on " + host.BaseUrl);
            await host.App.WaitForShutdownAsync();
            await host.App.DisposeAsync();
        }
    }
}
