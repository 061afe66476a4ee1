/*
 * Compares two strings by splitting each into runs of digits and runs of non-digits and comparing
 * the runs pair by pair, so that "a2" sorts before "a10". Digit runs are compared by numeric value
 * and all other pairs of runs ordinally. If either argument is not a string, the result is 0, so
 * such items count as equal to anything. TextHandler uses this comparer to order text blocks by
 * id.
 */
using System.Collections.Generic;
using System.Text;
using System;
using System.Numerics;

namespace LogicArchiveIndex
{
	public class AlphanumComparator : IComparer<Object>
	{
		private enum ChunkType
		{
			Alphanumeric,
			Numeric
		}

		/// <summary>
		/// Returns true when ch is the same kind of character as otherCh (both digits or both
		/// non-digits); otherCh is the first character of the chunk being built.
		/// </summary>
		private bool InChunk(char ch, char otherCh)
		{
			ChunkType type = ChunkType.Alphanumeric;

			if (Char.IsDigit(otherCh))
			{
				type = ChunkType.Numeric;
			}

			if ((type == ChunkType.Alphanumeric && Char.IsDigit(ch))
				|| (type == ChunkType.Numeric && !Char.IsDigit(ch)))
			{
				return false;
			}

			return true;
		}

		public int Compare(Object x, Object y)
		{
			string s1 = x as string;
			if (s1 == null)
			{
				return 0;
			}

			string s2 = y as string;
			if (s2 == null)
			{
				return 0;
			}

			int thisMarker = 0, thatMarker = 0;
			BigInteger thisNumericChunk, thatNumericChunk;

			// If one string runs out while the other still has chunks, the shorter one sorts
			// first: for "a" against "a1", the chunk "a" ties and then s1 is exhausted, so the
			// result is -1.
			while ((thisMarker < s1.Length) || (thatMarker < s2.Length))
			{
				if (thisMarker >= s1.Length)
				{
					return -1;
				}
				else if (thatMarker >= s2.Length)
				{
					return 1;
				}
				char thisCh = s1[thisMarker];
				char thatCh = s2[thatMarker];

				StringBuilder thisChunk = new StringBuilder();
				StringBuilder thatChunk = new StringBuilder();

				while ((thisMarker < s1.Length) && (thisChunk.Length == 0 || InChunk(thisCh, thisChunk[0])))
				{
					thisChunk.Append(thisCh);
					thisMarker++;

					if (thisMarker < s1.Length)
					{
						thisCh = s1[thisMarker];
					}
				}

				while ((thatMarker < s2.Length) && (thatChunk.Length == 0 || InChunk(thatCh, thatChunk[0])))
				{
					thatChunk.Append(thatCh);
					thatMarker++;

					if (thatMarker < s2.Length)
					{
						thatCh = s2[thatMarker];
					}
				}

				int result = 0;
				// If both chunks contain numeric characters, sort them numerically
				if (char.IsDigit(thisChunk[0]) && char.IsDigit(thatChunk[0]))
				{
					// BigInteger lets digit runs of any length be parsed without overflow; "007"
					// and "7" parse to the same value, so those chunks tie and comparison moves on
					// to the next chunk.
					thisNumericChunk = BigInteger.Parse(thisChunk.ToString());
					thatNumericChunk = BigInteger.Parse(thatChunk.ToString());

					if (thisNumericChunk < thatNumericChunk)
					{
						result = -1;
					}

					if (thisNumericChunk > thatNumericChunk)
					{
						result = 1;
					}
				}
				else
				{
					// Reached when at least one chunk is not digits, including a digit run against
					// a letter run; the ordinal compare is case-sensitive.
					result = string.Compare(thisChunk.ToString(), thatChunk.ToString(), StringComparison.Ordinal);
				}

				if (result != 0)
				{
					return result;
				}
			}

			return 0;
		}
	}
}
