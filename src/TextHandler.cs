/*
 * A lazily created singleton that loads the UI text blocks once. It prefers an XML file, named by
 * LocalArchiveTexts, next to the executing assembly and otherwise falls back to an embedded
 * resource. The blocks are then sorted by id with AlphanumComparator and their names, hovers and
 * texts are trimmed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;

namespace LogicArchiveIndex
{
	/// <summary>
	/// This class is responsible for maintaining texts.
	/// </summary>
	public class TextHandler
	{
		/// <summary>
		/// Loading happens in the private constructor, so changing this name later does not reload
		/// any texts.
		/// </summary>
		public string LocalArchiveTexts { get; set; } = @"LocalArchiveTexts.xml";
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region  singleton
		private TextHandler()
		{
			LoadTexts();
		}

		public IEnumerable<block> GetTextBlocks { get; private set; }

		/// <summary>
		/// Lazy creates the single instance on the first access to Instance.
		/// </summary>
		private static readonly Lazy<TextHandler> Lazy = new Lazy<TextHandler>(() => new TextHandler());
		public static TextHandler Instance => Lazy.Value;
		#endregion

		private static archiveindextexts GetTextsFromResource()
		{
			string toString = XmlHandler.ReadResource(@"LogicArchiveIndex.arkivindexTexts.xml");
			return (archiveindextexts)new XmlHandler().MakeFileToObject(toString, typeof(archiveindextexts));
		}

		private void LoadTexts()
		{
			var textsFromXml = TestIfInputIsExternal() ?? GetTextsFromResource();

			// Both the sort and the trim are deferred: they run again on each enumeration of
			// GetTextBlocks, trimming the same block objects in place.
			GetTextBlocks = SortBlocksByID(textsFromXml.block);
			GetTextBlocks = TrimTexts(GetTextBlocks);
		}

		private static IEnumerable<block> SortBlocksByID(IEnumerable<block> textsBlock) =>
			textsBlock.OrderBy(x => x.id, new AlphanumComparator());

		private archiveindextexts TestIfInputIsExternal()
		{
			string executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			// Without a directory there is no external file to look for, so the embedded resource
			// is used.
			if (executingPath == null)
			{
				return null;
			}
			var combinedPath = Path.Combine(executingPath, LocalArchiveTexts);
			if (File.Exists(combinedPath))
			{
				return (archiveindextexts)new XmlHandler().MakeFileToObject(new FileInfo(combinedPath), typeof(archiveindextexts));
			}

			return null;
		}

		private static IEnumerable<block> TrimTexts(IEnumerable<block> textsBlock)
		{
			foreach (var textBlock in textsBlock)
			{
				textBlock.controlName = textBlock.controlName.Trim();
				textBlock.versions.bilag9.hover = textBlock.versions.bilag9.hover.Trim();
				textBlock.versions.bilag9.text = textBlock.versions.bilag9.text.Trim();
				textBlock.versions.normal.hover = textBlock.versions.normal.hover.Trim();
				textBlock.versions.normal.text = textBlock.versions.normal.text.Trim();
				yield return textBlock;
			}

		}
	}
}
