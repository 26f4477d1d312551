// A plain stand-in for the game, its engine and mod loader, which can't be had here: the members the mod calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Monocle;

namespace Monocle
{
    public class Component { public Entity Entity; }

    public class Hitbox { public float Width, Height; public Hitbox(float width, float height) { Width = width; Height = height; } }

    public class Entity
    {
        List<Component> components = new();
        public Vector2 Position;
        public Hitbox Collider;
        public int Depth;
        public void Add(Component component) { component.Entity = this; components.Add(component); }
        public void Remove(Component component) => components.Remove(component);
        public T Get<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Empty in this stub, so components are drawn only if a subclass draws them itself;
        /// Monocle's Entity.Render renders the entity's components.
        /// </summary>
        public virtual void Render() {}
    }

    public class SpriteBank
    {
        XElement sprites;
        public SpriteBank(string path) { sprites = XDocument.Load(path).Root; }
        public Sprite Create(string id) => new Sprite(sprites.Element(id) ?? throw new KeyNotFoundException(id));
    }

    public class Sprite : Component
    {
        XElement xml;
        string animation;
        public Vector2 Position;
        public Sprite(XElement xml) { this.xml = xml; }

        public void Play(string id) =>
            animation = xml.Elements().Any(a => (string)a.Attribute("id") == id) ? id : throw new KeyNotFoundException(id);

        public void Render() => Console.WriteLine($"draw {xml.Name} {animation} at {Entity.Position.X + Position.X},{Entity.Position.Y + Position.Y}");
    }
}

namespace Celeste
{
    public class EntityData { public Vector2 Position; public int Width, Height; }

    public class Player : Entity { public int Dashes; public void CreateSplitParticles() => Console.WriteLine("particles"); }

    public class PlayerCollider : Component
    {
        Action<Player> onCollide;
        public PlayerCollider(Action<Player> onCollide) { this.onCollide = onCollide; }

        // How the host reports contact.
        public bool Check(Player player)
        {
            // Treats the player as one point against the entity's rectangle, unlike the game,
            // which tests the player's hitbox against the collider.
            Vector2 at = player.Position - Entity.Position;
            if(at.X < 0 || at.Y < 0 || at.X >= Entity.Collider.Width || at.Y >= Entity.Collider.Height)
                return false;
            onCollide(player);
            return true;
        }
    }

    public static class GFX { public static SpriteBank SpriteBank; }

    public static class Audio { public static void Play(string path) => Console.WriteLine($"sound {path}"); }
}

namespace Celeste.Mod
{
    public class EverestModule
    {
        public virtual void Load() {}
        public virtual void Initialize() {}
        public virtual void LoadContent(bool firstLoad) {}
        public virtual void Unload() {}
    }
}

namespace Celeste.Mod.Entities
{
    public class CustomEntityAttribute : Attribute { public string[] IDs; public CustomEntityAttribute(params string[] ids) { IDs = ids; } }
}
