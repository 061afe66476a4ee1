/*
 * Takes the path of one archiveIndex.xml as its only argument and returns 1 on a wrong argument
 * count or on XML that is not well formed. A schema failure is only reported. ArchiveIndexHandler
 * then loads the file for the creator and class listings, and RuleApplier checks the business
 * rules on the handler's ArchiveIndex. Both output files are written before it returns 0.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using LogicArchiveIndex;

namespace ArchiveIndexExample
{
	// Checks, loads and shows an archiveIndex.xml, then writes a normalized copy and its HTML view beside it.
	public static class Program
	{
		public static async Task<int> Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.WriteLine("Brug: dotnet run --project examples/ArchiveIndexExample -- <archiveIndex.xml>");
				return 1;
			}

			var file = new FileInfo(args[0]);
			var xml = File.ReadAllText(file.FullName);
			var xmlHandler = new XmlHandler();
			var wellFormed = xmlHandler.IsWellFormed(xml);
			if (!wellFormed.WellFormed)
			{
				Console.WriteLine("Filen er ikke velformet: " + wellFormed.Message);
				return 1;
			}

			var validation = xmlHandler.VerifyXml(xml, XmlHandler.TheArchiveIndexXsd);
			Console.WriteLine(validation.IsValid ? "Filen følger skemaet." : "Filen følger ikke skemaet:" + Environment.NewLine + validation.Errors);

			var handler = new ArchiveIndexHandler(file);
			Console.WriteLine("Arkivskabere:");
			foreach (var creator in handler.GetArchiveCreatorList())
			{
				Console.WriteLine("  " + creator);
			}

			Console.WriteLine("Klasser:");
			foreach (var item in handler.GetFormClassificationList())
			{
				Console.WriteLine("  " + item);
			}

			var rules = new RuleApplier(handler.ArchiveIndex);
			Console.WriteLine(rules.FoundErrors ? rules.Errors : "Ingen fejl i forretningsreglerne.");

			// Path.ChangeExtension replaces only the last extension, so archiveIndex.xml becomes
			// archiveIndex.normalized.xml.
			var copy = new FileInfo(Path.ChangeExtension(file.FullName, ".normalized.xml"));
			handler.Save(copy);
			Console.WriteLine("Gemt: " + copy.FullName);

			var html = Path.ChangeExtension(file.FullName, ".html");
			// The HTML is built from the text read at the start, not from the normalized copy just
			// saved.
			File.WriteAllText(html, await XmlHandler.AsHtmlAsync(xml));
			Console.WriteLine("HTML: " + html);
			return 0;
		}
	}
}
