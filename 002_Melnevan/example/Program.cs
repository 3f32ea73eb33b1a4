// Example of Melnevan's library calls, with values from the command line:
//   dotnet run --project 002_Melnevan/example -- <key> <value> <new value> <base64 image text> <name>
// It stores, reads, updates and removes a setting in its own configuration file (Example.dll.config
// beside the program), turns the base64 text (data-URL form or plain) into bytes, makes a web guid
// and a short guid, and serialises an object holding the name to XML and back.
using System;
using Melnevan.NetStandard.Configurations;
using Melnevan.NetStandard.Helpers;

namespace Melnevan.Example
{
    public class Dish
    {
        public string Name { get; set; }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string key = args[0];
            CdConfFile.AddUpdateValue(key, args[1]);
            Console.WriteLine($"stored {key} = {CdConfFile.GetValue(key)}; keys: {string.Join(", ", CdConfFile.ReadAllConfigurations())}");
            CdConfFile.AddUpdateValue(key, args[2]);
            Console.WriteLine($"updated {key} = {CdConfFile.GetValue(key)}");
            CdConfFile.RemoveKey(key);
            Console.WriteLine($"removed {key}: {CdConfFile.GetValue(key) ?? "no value"}");

            byte[] image = CdUtils.Base64ToByteArray(args[3]);
            Console.WriteLine(image == null ? "image: not base64" : $"image: {image.Length} bytes {BitConverter.ToString(image)}");
            Console.WriteLine($"web guid: {CdUtils.GenerateWebGuid()}, short guid: {CdUtils.GenerateShortGuid()}");

            string xml = CdXML.Serialize(new Dish { Name = args[4] });
            Console.WriteLine(xml);
            Console.WriteLine($"back from XML: {CdXML.Deserialize<Dish>(xml).Name}");
        }
    }
}
