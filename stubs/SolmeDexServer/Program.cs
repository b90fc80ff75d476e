// Stands in for the operator's backend, run as its own program: starts SolmeDexBackend on 127.0.0.1 with the
// data file beside it (or --data FILE), prints the environment a client process needs, and runs until
// Ctrl+C or SIGTERM. Usage: dotnet run --project stubs/SolmeDexServer [--port N] [--data FILE]
using System.Runtime.InteropServices;
using SolmeDexServer;

var port = 0;
var dataFile = Path.Combine(AppContext.BaseDirectory, "SolmeDexData.json");
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[i + 1]); break;
        case "--data": dataFile = args[i + 1]; break;
    }
}

using var backend = new SolmeDexBackend(SolmeDexData.Load(dataFile));
backend.Start(port);

Console.WriteLine($"SolmeDexServer listening on 127.0.0.1:{backend.Port} for {string.Join(", ", backend.Data.Hosts)}");
foreach (var (name, value) in backend.ClientEnvironment)
{
    Console.WriteLine($"{name}={value}");
}

var stopped = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
using var onInterrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, signal => { signal.Cancel = true; stopped.TrySetResult(); });
using var onTerminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, signal => { signal.Cancel = true; stopped.TrySetResult(); });
await stopped.Task;
