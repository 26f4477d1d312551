/*
 * A rectangular zone that removes all dashes from a player who has any, then plays a sound and
 * splits particles. Its sprite is tiled over the hitbox, like the refill zone.
 */
using Celeste;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

namespace TalroRia
{
    [CustomEntity("quabemex/LemonDashZoneCancel")]
    public class LemonDashZoneCancel : Entity
    {
        Sprite sprite;
        public LemonDashZoneCancel(EntityData data, Vector2 offset)
        {
            Position = data.Position + offset;
            Collider = new Hitbox(data.Width, data.Height);
            Depth = 100;
            Remove(Get<PlayerCollider>());
            Add(new PlayerCollider(OnCollide));
            sprite = GFX.SpriteBank.Create("LemonDashZoneCancel");
            Add(sprite);
            sprite.Play("1");
        }

        protected void OnCollide(Player player)
        {
            // Any positive count drops to zero, so 2 becomes 0. Once emptied, staying inside does
            // not replay the sound or particles.
            if(player.Dashes > 0)
            {
                player.Dashes = 0;
                Audio.Play("event:/game/00_prologue/car_down");
                player.CreateSplitParticles();
            }
        }

        public override void Render()
        {
            // Tiles the sprite over the hitbox, so a 24-wide zone shows three columns.
            Helper.TileSprite(sprite, Collider.Width, Collider.Height);
        }

    }
}
