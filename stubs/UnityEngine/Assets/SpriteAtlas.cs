// Stand-in for UnityEngine.U2D.SpriteAtlas and SpriteAtlasManager: an atlas knows its sprite names (from an "atlas" bundle).
using System;
using System.Collections.Generic;

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        readonly HashSet<string> names;

        internal SpriteAtlas(IEnumerable<string> spriteNames) { names = new HashSet<string>(spriteNames); }

        /// <summary>A blank Sprite named so for a listed name, else null.</summary>
        public Sprite GetSprite(string name) => names.Contains(name) ? new Sprite { name = name } : null;
    }

    public class SpriteAtlasManager
    {
        /// <summary>Raised by Unity for late-bound atlases; nothing here renders, so it is never raised.</summary>
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;
    }
}
