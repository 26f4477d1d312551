/*
 * Tests the mod's two dash zones by building each over a 20 by 8 area at (8,16) and reporting
 * contact through PlayerCollider.Check. Touch places a player at height 20, four below the top
 * edge, and returns the dashes left after the check.
 */
using System;
using System.IO;
using Celeste;
using Microsoft.Xna.Framework;
using Monocle;
using TalroRia;
using Xunit;

public class ZoneTests
{
    /// <summary>
    /// Sets the sprite bank before any test builds a zone; the four steps up lead from the build
    /// output folder to the project's Graphics folder.
    /// </summary>
    static ZoneTests() => GFX.SpriteBank = new SpriteBank(AppContext.BaseDirectory + "../../../../Graphics/Sprites.xml");

    static EntityData area = new EntityData { Position = new Vector2(8, 16), Width = 20, Height = 8 };

    static int Touch(Entity zone, float x, int dashes)
    {
        var player = new Player { Position = new Vector2(x, 20), Dashes = dashes };
        zone.Get<PlayerCollider>().Check(player);
        return player.Dashes;
    }

    [Fact]
    public void LemonDashZoneGivesOneDashOnlyAtZero()
    {
        var zone = new LemonDashZone(area, Vector2.Zero);
        Assert.Equal(1, Touch(zone, 10, 0));
        Assert.Equal(2, Touch(zone, 10, 2));
        // x 30 is 22 past the left edge, outside the 20-wide area, so the dashes stay at zero.
        Assert.Equal(0, Touch(zone, 30, 0));
    }

    [Fact]
    public void LemonDashZoneCancelTakesEveryDash() => Assert.Equal(0, Touch(new LemonDashZoneCancel(area, Vector2.Zero), 10, 2));

    [Fact]
    public void ZoneTilesSpriteEvery8Pixels()
    {
        var zone = new LemonDashZone(area, Vector2.Zero);
        var output = new StringWriter();
        Console.SetOut(output);
        zone.Render();
        zone.Render();
        // A width of 20 tiled every 8 pixels gives offsets 0, 8 and 16, so x 8, 16 and 24; a
        // second Render must print the same three lines.
        string draws = "draw LemonDashZone 1 at 8,16\ndraw LemonDashZone 1 at 16,16\ndraw LemonDashZone 1 at 24,16\n";
        Assert.Equal(draws + draws, output.ToString());
    }
}
