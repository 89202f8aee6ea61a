/*
 * Tests of the library's data parts: the embedded icons and a PromptIndex written and read with
 * System.Text.Json.
 */
using System.Drawing;
using System.Text.Json;
using Alnofen.Core.UI.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests
{
    [Fact]
    public void EveryIconLoadsAsBitmap()
    {
        Bitmap[] icons = { ImageResources.Icon1, ImageResources.Icon2, ImageResources.Icon3, ImageResources.Icon4, ImageResources.Icon5, ImageResources.Icon6, ImageResources.Icon7, ImageResources.Icon8 };
        foreach (Bitmap icon in icons)
        {
            Assert.NotNull(icon);
            // A positive width shows the resource decoded into an actual image.
            Assert.True(icon.Width > 0);
        }
    }

    [Fact]
    public void PromptIndexRoundTripsThroughJsonKeys()
    {
        string json = JsonSerializer.Serialize(new PromptIndex { Name = "Walls", IsDefault = true });
        // Without options, System.Text.Json writes property names as declared, so these camel-case
        // keys come from PromptIndex itself. The assertion also fixes the key order.
        Assert.Equal("{\"name\":\"Walls\",\"isDefault\":true}", json);
        // Default deserialization matches names case-sensitively, so reading works only because
        // the keys match what was written.
        PromptIndex read = JsonSerializer.Deserialize<PromptIndex>(json);
        Assert.Equal("Walls", read.Name);
        Assert.True(read.IsDefault);
    }
}
