/*
 * Draws one sprite many times on an 8-pixel grid to fill a rectangle; both dash-zone entities use
 * it to draw their area.
 */
using Microsoft.Xna.Framework;
using Monocle;

namespace TalroRia
{
    public static class Helper
    {
        public static void TileSprite(Sprite sprite, float width, float height)
        {
            Vector2 pos = sprite.Position;
            // Each tile starts while its offset is below the size, so a width of 20 gives tiles at
            // 0, 8 and 16, and the last tile spills past the edge.
            for (int i = 0; i < width; i += 8)
            {
                for (int j = 0; j < height; j += 8)
                {
                    sprite.Position = pos + new Vector2(i, j);
                    sprite.Render();
                }
            }
            // Puts the original position back so later renders and updates do not start from the
            // last tile.
            sprite.Position = pos;
        }
    }
}
