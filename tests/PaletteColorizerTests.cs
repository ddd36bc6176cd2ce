/*
 * Checks Program.Run's output for colorIndex 6, with and without override, and checks that Awake
 * on a disabled colorizer with no MeshFilter does not throw.
 */
using UnityEngine;
using Xunit;

public class PaletteColorizerTests
{
    [Fact]
    public void TranslateShiftsUVsByTheCellCorner()
    {
        // Each expected UV is its input plus (0.5, 0.75), so (0, 0.75) becomes (0.5, 1.5).
        Assert.Equal(new[] { "0.5 1.5", "0.75 1.5", "0.5 1.75", "0.75 1.75" }, Program.Run(new[] { "6" }));
    }

    [Fact]
    public void OverrideCollapsesUVsInsideTheCell()
    {
        Assert.Equal(new[] { "0.51 0.74", "0.51 0.74", "0.51 0.74", "0.51 0.74" }, Program.Run(new[] { "6", "override" }));
    }

    [Fact]
    public void DisabledAwakeLeavesTheObjectAlone()
    {
        PaletteColorizer colorizer = new GameObject().AddComponent<PaletteColorizer>();
        colorizer.enabled = false;
        Program.Awake(colorizer);
    }
}
