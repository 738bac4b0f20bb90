// A stand-in for a FENDEZO ARVIGO wall panel and its Lantronix xPico module, not the device itself:
// it plays one ARVIGO on this machine so that SelvoLia can be tried without the hardware, answering
// the tool's requests (search and IP set-up on UDP 30718, configuration on TCP 250,
// the xPico's command line on TCP 23) and printing each one it gets.
// Usage: ArvigoDevice [address 127.0.0.1] [MAC 00:80:A3:00:00:01] [type 0 to 3, 0] [firmware 1.04]

using System.Net;
using System.Net.Sockets;
using System.Text;

var device = new ArvigoDevice(
    IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1"),
    args.Length > 1 ? args[1] : "00:80:A3:00:00:01",
    args.Length > 2 ? int.Parse(args[2]) : 0,
    args.Length > 3 ? args[3] : "1.04");
await device.RunAsync();

class ArvigoDevice
{
    const int DiscoveryPort = 30718, ConfigurationPort = 250, CommandLinePort = 23;

    readonly byte[] mac;
    readonly string firmware;
    IPAddress address;
    CancellationTokenSource listening = new();
    string settings;                  // the 61 fields of the last settings frame, joined by |
    string dspAddress = "0.0.0.0";    // tunnel 1, connect host 1, as last written
    string editedDspAddress = "0.0.0.0";

    public ArvigoDevice(IPAddress address, string mac, int type, string firmware)
    {
        this.address = address;
        this.mac = mac.Split(':').Select(part => Convert.ToByte(part, 16)).ToArray();
        this.firmware = firmware;
        IEnumerable<string> buttons = Enumerable.Repeat(new[] { "0", "", "0", "0", "0" }, 4).SelectMany(fields => fields);
        IEnumerable<string> faders = Enumerable.Repeat(new[] { "0", "" }, 20).SelectMany(fields => fields);
        settings = string.Join("|", buttons.Concat(faders).Prepend(type.ToString()));
    }

    public async Task RunAsync()
    {
        using var discovery = new UdpClient(new IPEndPoint(IPAddress.Any, DiscoveryPort));
        Console.WriteLine($"ARVIGO stand-in {Convert.ToHexString(mac)}: UDP {DiscoveryPort} on all addresses");
        Listen();
        while (true)
        {
            UdpReceiveResult request = await discovery.ReceiveAsync();
            byte[] packet = request.Buffer;
            if (packet is [0x00, 0x00, 0x00, 0xF6])
            {
                Console.WriteLine($"UDP {request.RemoteEndPoint}: search");
                byte[] answer = new byte[30];
                answer[3] = 0xF7;
                mac.CopyTo(answer, 24);
                using var fromOwnAddress = new UdpClient(new IPEndPoint(address, 0));
                await fromOwnAddress.SendAsync(answer, request.RemoteEndPoint);
            }
            else if (packet.Length == 24 && packet[3] == 0xFC && Encoding.ASCII.GetString(packet, 4, 8) == "IP-SETUP")
            {
                var newAddress = new IPAddress(packet[20..24]);
                Console.WriteLine($"UDP {request.RemoteEndPoint}: IP-SETUP {Convert.ToHexString(packet, 14, 6)} to {newAddress}");
                if (packet[14..20].SequenceEqual(mac))
                {
                    listening.Cancel();
                    listening = new CancellationTokenSource();
                    address = newAddress;
                    Listen();
                }
            }
            else
                Console.WriteLine($"UDP {request.RemoteEndPoint}: {packet.Length} bytes not understood");
        }
    }

    void Listen()
    {
        Accept(ConfigurationPort, '\r', Configure);
        Accept(CommandLinePort, '\n', CommandLine);
    }

    void Accept(int port, char end, Func<string, string?> answer)
    {
        var listener = new TcpListener(address, port);
        listener.Start();
        Console.WriteLine($"TCP {address}:{port} listening");
        CancellationToken stop = listening.Token;
        _ = Task.Run(async () =>
        {
            using (stop.Register(listener.Stop))
            {
                while (!stop.IsCancellationRequested)
                {
                    TcpClient client;
                    try { client = await listener.AcceptTcpClientAsync(stop); }
                    catch (Exception) when (stop.IsCancellationRequested) { break; }
                    _ = ServeAsync(client, end, answer);
                }
            }
        });
    }

    // Reads the requests of one connection, each ending in end, and sends what answer makes of each
    static async Task ServeAsync(TcpClient client, char end, Func<string, string?> answer)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[4096];
            string received = "";
            try
            {
                int count;
                while ((count = await stream.ReadAsync(buffer)) > 0)
                {
                    received += Encoding.ASCII.GetString(buffer, 0, count);
                    int cut;
                    while ((cut = received.IndexOf(end)) >= 0)
                    {
                        string? reply = answer(received[..cut].Trim('\r', '\n'));
                        received = received[(cut + 1)..];
                        if (reply != null)
                            await stream.WriteAsync(Encoding.ASCII.GetBytes(reply));
                    }
                }
            }
            catch (IOException)
            {
                // the tool reset the connection
            }
        }
    }

    string? Configure(string frame)
    {
        Console.WriteLine($"TCP {ConfigurationPort}: {frame}");
        if (frame == "#|]")
            return $"#|{firmware}]\r";
        if (frame == "!?]")
            return $"!{settings}]\r";
        if (frame.StartsWith('!') && frame.EndsWith(']') && frame.Split('|').Length == 61)
            settings = frame[1..^1];
        return null;
    }

    string? CommandLine(string line)
    {
        Console.WriteLine($"TCP {CommandLinePort}: {line}");
        if (line == "show")
            return $"Address : {dspAddress}\r\n";
        if (line.StartsWith("address "))
            editedDspAddress = line["address ".Length..];
        if (line == "write")
            dspAddress = editedDspAddress;
        return null;
    }
}
