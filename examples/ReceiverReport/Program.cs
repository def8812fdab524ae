/*
 * Takes one receiver report from the first argument or, if there is none, from all of standard
 * input, and parses it with a Flex868Translator. It prints one line per parsed object: the type
 * name, then a short description. It then asks the same translator for the commands to send back
 * to the receiver found in the report and prints the data of each as a reply line.
 */
using System;
using System.Linq;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;

namespace RENLABEX.CloudFlex.Examples
{
    /// <summary>
    /// Does the calling web host's part for one receiver report: parses it and prints the reply.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Standard input is trimmed so that a trailing newline from a pipe does not reach the
            // parser; an argument is passed on as given.
            var report = args.Length > 0 ? args[0] : Console.In.ReadToEnd().Trim();
            var translator = new Flex868Translator();
            var objects = translator.ParseInboundData(report);

            foreach (var o in objects)
            {
                Console.WriteLine(o.GetType().Name + ": " + Describe(o));
            }

            // When the report yields no Flex868, a new empty one is used instead, so reply
            // commands are still asked for.
            var receiver = objects.OfType<Flex868>().FirstOrDefault() ?? new Flex868();
            // The call fills pingOnly, but nothing here reads it.
            bool pingOnly;
            foreach (var command in translator.GetCommandsToSend(receiver, out pingOnly))
            {
                Console.WriteLine("reply: " + command.Data);
            }
        }

        private static string Describe(object o)
        {
            // Arms are tried in order, so an object that matches more than one type gets the text
            // of the first arm it matches; any other object prints with an empty description.
            switch (o)
            {
                case AbstractEvent e:
                    return e.ToString();
                case Receiver r:
                    return string.Format("\"{0}\", firmware {1}, {2}", r.Description, r.FirmwareVersion.AsVersion(), r.NetworkMode.GetDisplayName());
                case ReceiverChannel c:
                    return string.Format("{0} \"{1}\", {2}", c.Number, c.Description, c.Mode.GetDisplayName());
                case ReceiverController c:
                    return string.Format("{0} at position {1}, {2} buttons", c.SerialNumber, c.Position, c.Buttons.Count);
                default:
                    return "";
            }
        }
    }
}
