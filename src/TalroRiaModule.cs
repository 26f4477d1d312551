/*
 * Registers the mod module and keeps a static reference to it; its load and unload hooks do
 * nothing.
 */
using Celeste.Mod;

namespace TalroRia;

public class TalroRiaModule : EverestModule {
    public static TalroRiaModule Instance;
    public TalroRiaModule()
    {
        // Each new instance overwrites the static reference.
        Instance = this;
    }
    public override void Load() {
    }

    public override void Initialize() {
    }

    public override void LoadContent(bool firstLoad) {
    }

    public override void Unload() {
    }
}
