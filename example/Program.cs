// Does the loader's part, as the game can't be had here. Run from the project root.
using System.Reflection;
using Celeste;
using Celeste.Mod;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

// Takes the text after the first colon on the first line of everest.yaml that contains DLL:, so
// the path itself must hold no other colon.
string dll = File.ReadLines("everest.yaml").First(l => l.Contains("DLL:")).Split(':')[1].Trim();
Type[] types = Assembly.LoadFrom(dll).GetTypes();
var module = (EverestModule)Activator.CreateInstance(types.First(t => t.IsSubclassOf(typeof(EverestModule))));
module.Load();
module.Initialize();
GFX.SpriteBank = new SpriteBank("Graphics/Sprites.xml");
module.LoadContent(true);
// args[0] must be an ID listed in some type's CustomEntity attribute; args 1 and 2 size the
// entity, 3 and 4 place the player, and 5 sets its dashes.
Type type = types.First(t => t.GetCustomAttribute<CustomEntityAttribute>()?.IDs.Contains(args[0]) == true);
var entity = (Entity)Activator.CreateInstance(type, new EntityData { Width = int.Parse(args[1]), Height = int.Parse(args[2]) }, Vector2.Zero);
var player = new Player { Position = new Vector2(float.Parse(args[3]), float.Parse(args[4])), Dashes = int.Parse(args[5]) };
entity.Get<PlayerCollider>().Check(player);
Console.WriteLine($"dashes: {player.Dashes}");
entity.Render();
module.Unload();
