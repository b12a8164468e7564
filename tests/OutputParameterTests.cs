/*
 * Checks how OutputParameter parses a definition string into its value, value info, option list,
 * read-only flag, caption and category. Also checks how Range tests and clamps integers,
 * floating-point values and TimeSpans.
 */
using System;
using evteTec;
using Xunit;

namespace elteNo.Tests
{
    public class OutputParameterTests
    {
        [Fact]
        public void DefinitionGivesValueInfoOptionsCaptionAndCategory()
        {
            OutputParameter p = new OutputParameter("vcodec", "0, x, \"h264 (AVC)\", {\"xvid\", \"h264 (AVC)\"}");
            Assert.Equal("libx264", p.Value);
            Assert.Equal("(AVC)", p.ValueInfo);
            // Options lose their bracketed note, so "h264 (AVC)" is listed as "h264", while the
            // note itself becomes ValueInfo.
            Assert.Equal(new[] { "xvid", "h264" }, p.ValueOptions);
            Assert.Equal("Video Codec", p.Caption);
            Assert.Equal(OutputParameter.OutputParameterCategory.Video, p.Category);
            Assert.False(p.ReadOnly);

            // A READONLY first field sets ReadOnly, while "0" in that place leaves it off.
            Assert.True(new OutputParameter("s", "READONLY, x, \"320x240 (QVGA)\"").ReadOnly);

            // The options list may come first; the fields are read from what follows it.
            OutputParameter optionsFirst = new OutputParameter("vcodec", "{\"xvid\", \"h264 (AVC)\"}, READONLY, x, \"h264 (AVC)\"");
            Assert.Equal(new[] { "xvid", "h264" }, optionsFirst.ValueOptions);
            Assert.True(optionsFirst.ReadOnly);
            Assert.Equal("x", optionsFirst.Unknown);
            Assert.Equal("libx264", optionsFirst.Value);

            // With only two fields there is no value to read, so Value and Caption both stay
            // empty.
            OutputParameter tooFew = new OutputParameter("s", "0, x");
            Assert.Equal(string.Empty, tooFew.Value);
            Assert.Equal(string.Empty, tooFew.Caption);
        }

        [Fact]
        public void RangeChecksAndClamps()
        {
            Range r = new Range(0, 10);
            // Both bounds are inclusive. A range whose ends are given in reverse contains nothing.
            Assert.True(r.InRange(0) && r.InRange(10));
            Assert.False(r.InRange(10.5f) || r.InRange(-1));
            Assert.False(new Range(10, 0).InRange(5));
            Assert.True(Range.InRange(TimeSpan.Zero, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(2)));

            Assert.Equal(10, Range.InRageGet(0, 10, 15));
            Assert.Equal(0, Range.InRageGet(0, 10, -3));
            // Values outside the range are clamped to the nearer bound: 15 gives 10 and -3 gives
            // 0.
            Assert.Equal(5, Range.InRageGet(0, 10, 5));
            // With min above max the result is max.
            Assert.Equal(0, Range.InRageGet(10, 0, 5));
            Assert.Equal(2.5, Range.InRageGet(0.0, 2.5, 3.0));
            Assert.Equal(TimeSpan.FromSeconds(1), Range.InRageGet(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(3), TimeSpan.Zero));
        }
    }
}
