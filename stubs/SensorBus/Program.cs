// Stands in for the sensors (stubs/, not part of the program): a serial line with simulated
// sensors answering Modbus RTU. Usage:
//   mono SensorBus.exe <bus device> [sensors file | "address;serial;description;firmware;measures;units"]... [-noecho]

#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Ralvavik.Protocol.Modbus;

#endregion

namespace Ralvavik.Stubs.SensorBus
{
    /// <summary>
    ///     The line: frames requests by CRC (or a raw line in boot mode), drops what stays
    ///     incomplete after a silence, echoes what it receives and sends the sensors' replies.
    /// </summary>
    public static class Program
    {
        #region Private constants

        /// <summary>
        ///     Silence after which incomplete bytes are dropped, in ms.
        /// </summary>
        private const int Silence = 100;

        #endregion

        #region Private fields

        private static readonly BlockingCollection<byte[]> received = new BlockingCollection<byte[]>();

        private static readonly List<Sensor> sensors = new List<Sensor>();

        private static bool echo = true;

        private static Stream output;

        #endregion

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: SensorBus.exe <bus device> [sensors file | sensor line]... [-noecho]");
                return 2;
            }
            foreach (var argument in args.Skip(1))
            {
                if (argument == "-noecho")
                {
                    echo = false;
                }
                else
                {
                    var lines = argument.Contains(";") ? new[] { argument } : File.ReadAllLines(argument);
                    sensors.AddRange(lines.Where(x => x.Trim().Length > 0 && !x.TrimStart().StartsWith("#")).Select(x => new Sensor(x)));
                }
            }
            foreach (var sensor in sensors)
            {
                Console.WriteLine("sensor {0} at {1}: {2}", sensor.SerialNumber, sensor.Address, sensor.Description);
            }

            var input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() => Read(input)) { IsBackground = true }.Start();

            var buffer = new List<byte>();
            byte[] chunk;
            while (true)
            {
                if (!received.TryTake(out chunk, Silence))
                {
                    if (buffer.Count > 0)
                    {
                        Console.WriteLine("dropped {0}", BitConverter.ToString(buffer.ToArray()));
                        buffer.Clear();
                    }
                    continue;
                }
                if (chunk.Length == 0)
                {
                    return 1;
                }
                if (echo)
                {
                    Send(chunk);
                }
                buffer.AddRange(chunk);
                var request = buffer.ToArray();
                if (request[0] == ':' && sensors.Any(x => x.BootMode))
                {
                    if (request.Last() == '\n')
                    {
                        buffer.Clear();
                        var line = Encoding.ASCII.GetString(request);
                        Reply("line " + line.Trim(), sensors.Where(x => x.BootMode).Select(x => x.AnswerLine(line)));
                    }
                }
                else if (request.Length >= 4 && Crc.CheckModbusCrc(request))
                {
                    buffer.Clear();
                    var frame = request.Take(request.Length - 2).ToArray();
                    Reply(BitConverter.ToString(request), sensors.Select(x => x.Answer(frame)).ToList().Select(x => x == null ? null : x.Concat(Crc.CalculateModbusCrc(x)).ToArray()));
                }
            }
        }

        /// <summary>
        ///     Sends the one reply, or a garbled frame (bad CRC) when several sensors answer together.
        /// </summary>
        private static void Reply(string request, IEnumerable<byte[]> answers)
        {
            var replies = answers.Where(x => x != null).ToList();
            if (replies.Count == 0)
            {
                Console.WriteLine("{0} -> (silent)", request);
                return;
            }
            var reply = replies[0].ToArray();
            if (replies.Count > 1)
            {
                // Both drive the line: the bits mix, and the CRC is wrong.
                foreach (var other in replies.Skip(1))
                {
                    for (var i = 0; i < reply.Length && i < other.Length; i++)
                    {
                        reply[i] |= other[i];
                    }
                }
                if (reply.Length > 2 && Crc.CheckModbusCrc(reply))
                {
                    reply[reply.Length - 1] ^= 0xFF;
                }
            }
            Console.WriteLine("{0} -> {1}", request, BitConverter.ToString(reply));
            Send(reply);
        }

        private static void Send(byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        /// <summary>
        ///     Reads the line and queues what comes; an empty chunk marks its end.
        /// </summary>
        private static void Read(Stream input)
        {
            var bytes = new byte[1024];
            int count;
            try
            {
                while ((count = input.Read(bytes, 0, bytes.Length)) > 0)
                {
                    received.Add(bytes.Take(count).ToArray());
                }
            }
            catch (IOException exception)
            {
                Console.Error.WriteLine(exception.Message);
            }
            received.Add(new byte[0]);
        }
    }
}
