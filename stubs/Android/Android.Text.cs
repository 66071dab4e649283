// Stand-in of the Android host (Mono.Android): Android.Text types for the app (005). Spans are kept, not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Graphics;
using Java.Lang;

namespace Android.Text
{
	/// <summary>
	/// A spannable string keeps its text and a private list of spans, which no member here reads
	/// back.
	/// </summary>
	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		ClassPhone = 3,
		TextVariationEmailAddress = 32,
		TextVariationPassword = 128,
		TextVariationVisiblePassword = 144,
		TextFlagCapCharacters = 4096,
		TextFlagCapWords = 8192,
		NumberFlagDecimal = 8192,
		TextFlagCapSentences = 16384,
		TextFlagAutoCorrect = 32768,
		TextFlagNoSuggestions = 524288,
	}

	[Flags]
	public enum SpanTypes
	{
		InclusiveExclusive = 17,
		InclusiveInclusive = 18,
		ExclusiveExclusive = 33,
		ExclusiveInclusive = 34,
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int beforeCount, int afterCount)
		{
			Text = text;
			Start = start;
			BeforeCount = beforeCount;
			AfterCount = afterCount;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class SpannableString : Java.Lang.Object, ICharSequence
	{
		readonly string text;
		readonly List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)> ();

		public SpannableString (string source)
		{
			text = source ?? "";
		}

		public SpannableString (ICharSequence source) : this (source?.ToString ())
		{
		}

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			// Android throws java.lang.IndexOutOfBoundsException with a message for each case
			// (starts before 0, end before start, ends beyond length). This stub throws
			// System.IndexOutOfRangeException with the ends-beyond-length message for all three.
			if (start < 0 || end > text.Length || start > end)
				throw new IndexOutOfRangeException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
			spans.Add ((what, start, end, flags));
		}

		public int Length () => text.Length;

		public IEnumerator<char> GetEnumerator () => text.GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public override string ToString () => text;
	}

	// Shares the span keeping of SpannableString; only the constructor the app calls is here.
	public sealed class SpannableStringBuilder : SpannableString
	{
		public SpannableStringBuilder (string text) : base (text)
		{
		}
	}
}

namespace Android.Text.Style
{
	public class AbsoluteSizeSpan : Java.Lang.Object
	{
		public AbsoluteSizeSpan (int size, bool dip)
		{
			Size = size;
			Dip = dip;
		}

		public int Size { get; }
		public bool Dip { get; }
	}

	public class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan (int color)
		{
			ForegroundColor = color;
		}

		public int ForegroundColor { get; }
	}

	public class RelativeSizeSpan : Java.Lang.Object
	{
		public RelativeSizeSpan (float proportion)
		{
			SizeChange = proportion;
		}

		public float SizeChange { get; }
	}

	public class TabStopSpanStandard : Java.Lang.Object
	{
		public TabStopSpanStandard (int offset)
		{
			TabStop = offset;
		}

		public int TabStop { get; }
	}
}
