/*
 * Checks PlugInEntry as plain data. The copy constructor keeps settings, equality and the hash
 * code go by Identifier alone, Default is matched by identifier while IsDefault asks for more, and
 * the text helpers build numbers, trace identifiers and descriptions.
 */
using System;
using System.Drawing;
using PlugInInterface.Definitions;
using Xunit;

namespace Tests
{
    public class PlugInEntryTests
    {
        [Fact]
        public void CloneKeepsSettingsAndEqualityGoesByIdentifierAlone()
        {
            PlugInEntry Entry = new PlugInEntry { Source = "A", NumberPrefix = "9", Host = "h:1", ConfigurationUrl = "http://h/", SyncStatusText = true, IgnoreAwayForRouting = true, IgnoreDoNotDisturbForRouting = true, Color = Color.CadetBlue, HueColor = "008ea5" };
            PlugInEntry Clone = new PlugInEntry(Entry);
            Assert.Equal(("h:1", "http://h/", true, true, true, Color.CadetBlue, "008ea5"), (Clone.Host, Clone.ConfigurationUrl, Clone.SyncStatusText, Clone.IgnoreAwayForRouting, Clone.IgnoreDoNotDisturbForRouting, Clone.Color, Clone.HueColor));
            Assert.True(Entry == Clone);
            Assert.Equal(Entry.GetHashCode(), Clone.GetHashCode());
            // Different Source, same Identifier: still equal.
            Assert.True(new PlugInEntry(Entry.Identifier) { Source = "B" } == Entry);
            Assert.True(Entry != new PlugInEntry());
            Assert.False(Entry == null);
        }

        [Fact]
        public void DefaultNeedsEmptyGuidAndSwyxWareSource()
        {
            PlugInEntry Empty = new PlugInEntry(Guid.Empty);
            Assert.True(Empty == PlugInEntry.Default);
            // The new entry equals Default under ==, yet IsDefault is false. As the test name
            // says, IsDefault also looks at the source, which a new entry with an empty Guid does
            // not share.
            Assert.False(PlugInEntry.IsDefault(Empty));
            Assert.False(PlugInEntry.IsNullOrDefault(Empty));
            Assert.True(PlugInEntry.IsDefault(PlugInEntry.Default));
            Assert.True(PlugInEntry.IsNullOrDefault(null));
            // null counts for IsNullOrDefault but not for IsDefault.
            Assert.False(PlugInEntry.IsDefault(null));
        }

        [Fact]
        public void TextsJoinPrefixSourceAndIdentifier()
        {
            PlugInEntry Entry = new PlugInEntry(Guid.Empty) { NumberPrefix = "9" };
            // The prefix is simply put in front: "9" + "123" gives "9123".
            Assert.Equal("9123", Entry.ToCompleteNumber("123"));
            // A new entry reports CustomPBX as its source and Unknown as its type, as both texts
            // show.
            Assert.Equal($"PlugIn::CustomPBX({Guid.Empty}):", Entry.ToTraceIdentifier());
            Assert.Equal($"Type: Unknown, Source: CustomPBX, NumberPrefix: 9, Identifier: {Guid.Empty}", Entry.ToString());
        }
    }
}
