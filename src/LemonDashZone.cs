/*
 * A rectangular zone that gives exactly one dash to a player who has none, then plays a sound and
 * splits particles. Its one animated sprite is drawn tiled over the whole hitbox.
 */
using Celeste;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

namespace TalroRia
{
    [CustomEntity("quabemex/LemonDashZone")]
    public class LemonDashZone : Entity
    {
        Sprite sprite;
        public LemonDashZone(EntityData data, Vector2 offset)
        {
            Position = data.Position + offset;
            Collider = new Hitbox(data.Width, data.Height);
            Depth = 100;
            Remove(Get<PlayerCollider>());
            // The player collider uses the entity's hitbox, so any overlap with the zone calls
            // OnCollide.
            Add(new PlayerCollider(OnCollide));
            sprite = GFX.SpriteBank.Create("LemonDashZone");
            Add(sprite);
            sprite.Play("1");
        }

        protected void OnCollide(Player player)
        {
            // Only a count of zero changes, so a player with 2 dashes keeps them. Once refilled,
            // staying inside does not replay the effect.
            if(player.Dashes == 0)
            {
                player.Dashes = 1;
                Audio.Play("event:/game/00_prologue/car_down");
                player.CreateSplitParticles();
            }
        }

        public override void Render()
        {
            // Replaces the default single draw, so a 16 by 8 zone shows two tiles.
            Helper.TileSprite(sprite, Collider.Width, Collider.Height);
        }

    }
}
