/*
 * Writes bundle text files under the persistent Android folder, then drives the game's
 * AssetLoader, AtlasManager and ResourceManager through EngineLoop. The tests check
 * reference-counted loading and unloading, dependency order, atlas fallback and what the
 * StartLoading event releases. Coroutine loaders are started on the loop through the DelayedTask
 * host that the constructor creates, and Run waits for them to end. Callback loads are awaited
 * with RunUntil or RunFor instead.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.U2D;
using Xunit;

// Ref-counted asset bundles with dependencies, atlases with fallbacks, prefab caches (bundles written to the persistent folder).
public class AssetTests : GameTest
{
    /// <summary>
    /// Run starts every coroutine on DelayedTask.Instance, so each test first puts a DelayedTask on
    /// a host object.
    /// </summary>
    public AssetTests() => new GameObject("host").AddComponent<DelayedTask>();

    void Bundle(string path, string text)
    {
        // A path lands under Persistent/Android, so Bundle("Android", ...) writes the manifest
        // file Persistent/Android/Android.
        string file = Path.Combine(Persistent, "Android", path);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
    }

    static void Run(IEnumerator routine)
    {
        bool done = false;
        // The start is posted so the coroutine begins on the loop; the assert fails with "timed
        // out" when RunUntil returns false.
        EngineLoop.Post(() => DelayedTask.Instance.StartCoroutine(Wrap(routine, () => done = true)));
        Assert.True(EngineLoop.RunUntil(() => done), "timed out");
    }

    static IEnumerator Wrap(IEnumerator routine, System.Action done)
    {
        // Yielding the started coroutine resumes Wrap only after routine has ended, so done marks
        // completion rather than start.
        yield return DelayedTask.Instance.StartCoroutine(routine);
        done();
    }

    static AssetLoader Loader => AssetLoader.Instance;

    [Fact]
    public void BundlesLoadAfterTheirDependenciesAndUnloadWithTheirLastReference()
    {
        // The manifest line makes a.ab depend on b.ab, and the callback at the next load checks
        // that b is already a SpriteAtlas when a arrives.
        Bundle("Android", "data/lobby/prefab/a.ab: data/lobby/prefab/b.ab");
        Bundle("data/lobby/prefab/a.ab", "prefab Canvas");
        Bundle("data/lobby/prefab/b.ab", "atlas\nstar");
        Bundle("data/lobby/prefab/bgmaudiosource.ab", "prefab Canvas");

        Object a = null;
        bool depReady = false;
        // The mixed-case name is still expected to find the lower-case bundle file.
        Loader.LoadAsync("Data/Lobby/Prefab/A", o => { a = o; depReady = Loader.GetDataAsset("data/lobby/prefab/b") is SpriteAtlas; });
        RunUntil(() => a != null);
        Assert.True(depReady);

        // A second user of A is answered at once; B also gets its own user.
        Object again = null;
        Loader.LoadAsync("data/lobby/prefab/a", o => again = o);
        // Checked without running the loop, so the second callback must have run inside LoadAsync.
        Assert.Same(a, again);
        // A null callback is passed, yet the call still adds a user of b, which keeps b loaded
        // after a goes.
        Loader.LoadAsync("data/lobby/prefab/b", null);

        // a has two users here, from the loads at 742 and 748, so only the second Unload frees it;
        // after RunFor the destroyed object compares equal to null.
        Loader.Unload("data/lobby/prefab/a");
        Assert.Same(a, Loader.GetDataAsset("data/lobby/prefab/a"));
        Loader.Unload("data/lobby/prefab/a");
        RunFor(0.1f);
        Assert.Null(Loader.GetDataAsset("data/lobby/prefab/a"));
        Assert.True(a == null);
        Assert.NotNull(Loader.GetDataAsset("data/lobby/prefab/b"));
        // b's last user is gone, so it is freed at once, with no frames run in between.
        Loader.Unload("data/lobby/prefab/b");
        Assert.Null(Loader.GetDataAsset("data/lobby/prefab/b"));

        // A persistent bundle wins over the shipped one; others still come from streaming assets.
        Run(Loader.LoadSync("data/lobby/prefab/bgmaudiosource"));
        Run(Loader.LoadSync("data/lobby/font/sourcehansanscn-bold"));
        Assert.NotNull(((GameObject)Loader.GetDataAsset("data/lobby/prefab/bgmaudiosource")).GetComponent<Canvas>());
        Assert.IsType<Font>(Loader.GetDataAsset("data/lobby/font/sourcehansanscn-bold"));
    }

    [Fact]
    public void SpritesFallBackToNumberedAtlasesAndStartLoadingKeepsTheCommonAtlases()
    {
        Bundle("data/lobby/prefab/atlas/common.ab", "atlas\nbase");
        Bundle("data/lobby/prefab/atlas/common1.ab", "atlas\none");
        Bundle("data/lobby/prefab/atlas/common2.ab", "atlas\nstar");
        Bundle("data/lobby/prefab/atlas/common3.ab", "text");
        var atlases = AtlasManager.Instance;

        Sprite star = null, missing = null;
        bool answered = false;
        // The sprite is only in common2, so the lookup must fall through common and common1 first.
        Run(atlases.GetSprite("Common", "star", s => star = s));
        RunUntil(() => star != null);
        Assert.Equal("star", star.name);
        Run(atlases.GetSprite("Common", "nope", s => { missing = s; answered = true; }));
        RunUntil(() => answered);
        Assert.Null(missing);
        Assert.Equal(5, atlases.AtlasDic.Count);

        SpriteAtlas common = null;
        Run(atlases.GetSpriteAtlasByAtlasName("Common", sa => common = sa));
        Assert.Same(atlases.AtlasDic["data/lobby/prefab/atlas/common"], common);

        // After StartLoading, only the base and first numbered atlases stay in AtlasDic and
        // loaded; common2's bundle is released.
        MessageCenter.Instance.PostEvent(eGameLogicEventType.StartLoading);
        Assert.Equal(new[] { "data/lobby/prefab/atlas/common", "data/lobby/prefab/atlas/common1" }, atlases.AtlasDic.Keys);
        Assert.Null(Loader.GetDataAsset("data/lobby/prefab/atlas/common2"));
        Assert.NotNull(Loader.GetDataAsset("data/lobby/prefab/atlas/common1"));
    }

    [Fact]
    public void PrefabCachesLoadOnceAndStartLoadingUnloadsThem()
    {
        Bundle("data/stages/prefab/fx/star.ab", "prefab Canvas");
        Bundle("data/stages/prefab/fx/glow.ab", "prefab Canvas");
        Bundle("data/stages/prefab/letter/a-letter.ab", "prefab Canvas");
        Bundle("data/lobby/prefab/model/tree.ab", "prefab Canvas");
        var res = ResourceManager.Instance;

        GameObject star = null, star2 = null, glow = null, letter = null, tree = null;
        Run(res.GetUIFxPrefabNew("Star", p => star = p));
        Run(res.GetUIFxPrefabNew("Star", p => star2 = p));
        Run(res.GetUIFxPrefabNewDontDestroy("Glow", p => glow = p));
        Run(res.GetLetterPrefab("A", p => letter = p));
        Run(res.Get3DModelPrefab("Tree", p => tree = p));
        Assert.Same(star, star2);
        Assert.All(new[] { star, glow, letter, tree }, Assert.NotNull);

        // One unload each frees the cached bundles (a cache hit took no reference); the uncached fx stays.
        MessageCenter.Instance.PostEvent(eGameLogicEventType.StartLoading);
        Assert.Null(Loader.GetDataAsset("data/stages/prefab/fx/star"));
        Assert.Null(Loader.GetDataAsset("data/stages/prefab/letter/a-letter"));
        Assert.Null(Loader.GetDataAsset("data/lobby/prefab/model/tree"));
        Assert.Same(glow, Loader.GetDataAsset("data/stages/prefab/fx/glow"));

        // The cache was emptied by StartLoading, so the prefab loads again as a new object.
        Run(res.GetUIFxPrefabNew("Star", p => star2 = p));
        Assert.NotNull(star2);
        Assert.NotSame(star, star2);
    }
}
