// Stand-in for the remote services the app calls: the command line entry of the stand-in server.
//   dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080 [--data file.json]
namespace Server
{
    public static class Program
    {
        public static void Main(string[] args) => StandInServer.Run(args);
    }
}
