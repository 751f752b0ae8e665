/*
 * Exercises the game library's utilities against a simulated engine: hashing, AES decryption and
 * random strings, QR encoding checked by decoding it back, screenshot capture, the DelayedTask
 * scheduler, the object pool and flights, pointer listeners and button sounds, list and grid
 * views, screen-fit scripts, per-image shader materials and the mask fade. RowItem is the
 * component handed to lists and grids so a test can read back the data, row and column each copy
 * received. Every test starts from the constructor's portrait screen, root Canvas with a 720x1280
 * reference scaler and DelayedTask host. Timed expectations are checked by advancing the engine
 * with RunFor and RunUntil.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using MG004.Lib;
using SuperScrollView;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// A list/grid item that keeps what it was given.
public class RowItem : UIElement
{
    /// <summary>
    /// Exposes the itemData the base stored, so tests can compare by reference with the items they
    /// passed in.
    /// </summary>
    public ItemBase Data => itemData;
    public int Row, Col;
    /// <summary>
    /// The base runs first so itemData is set; row and column are then kept for the grid test's
    /// placement check.
    /// </summary>
    public override void SetItemData(ItemBase data, int index, int row = 0, int column = 0)
    {
        base.SetItemData(data, index, row, column);
        (Row, Col) = (row, column);
    }
}

// The library pieces, each through its own public entry (BigVal and protobuf have their own tests).
public class LibraryTests : GameTest
{
    /// <summary>
    /// Root Canvas transform; the capture rect is parented here so the scaler's factor applies to
    /// it.
    /// </summary>
    readonly Transform canvas;

    // As the Start scene gives them: the root Canvas with its scaler, the DelayedTask host, a portrait phone screen.
    public LibraryTests()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        var go = new GameObject("Canvas");
        go.AddComponent<Canvas>();
        go.AddComponent<CanvasScaler>().referenceResolution = new Vector2(720, 1280);
        canvas = go.transform;
        // DelayedTask.Instance is expected to resolve to this component; the capture test runs its
        // coroutine on it and the delayed-task test destroys it.
        new GameObject("(SDK_CONNECT)").AddComponent<DelayedTask>();
    }

    /// <summary>
    /// Compares x and y only, to two decimals; z is ignored since every flight and row here stays
    /// at z = 0.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 2);
        Assert.Equal(expected.y, actual.y, 2);
    }

    [Fact]
    public void DataUtilHashesDecryptsAndMakesRandomStrings()
    {
        // The digest is expected as 40 lowercase hex characters with no separators.
        Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", DataUtil.SHA1("abc"));
        const string key = "0123456789abcdef";
        // The cipher is made with AES in ECB mode, PKCS7 padding and the UTF-8 bytes of the
        // 16-character key (a 128-bit key), then Base64; RijndaelDecrypt must undo exactly this,
        // multi-byte UTF-8 text included.
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(key);
        string cipher = Convert.ToBase64String(aes.EncryptEcb(Encoding.UTF8.GetBytes("农场 farm"), PaddingMode.PKCS7));
        Assert.Equal("农场 farm", DataUtil.RijndaelDecrypt(cipher, key));
        // With only the first flag set the result is all digits; with every flag off, the last
        // argument alone supplies the characters.
        Assert.Matches("^[0-9]{12}$", DataUtil.GetRandomString(12, true, false, false));
        Assert.Matches("^[xy]{8}$", DataUtil.GetRandomString(8, false, false, false, false, "xy"));
        Assert.Matches("^[A-Za-z]{20}$", DataUtil.RandomString(20));
        // One second of slack either way covers a second boundary between the two reads.
        Assert.InRange(DataUtil.GetUnixTime() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -1, 1);
    }

    [Fact]
    public void QrCodeIsA256SquareThatDecodesToItsText()
    {
        const string text = "https://static.example/invite?uid=1001";
        // A flat array for a 256x256 image, hence 65536 entries.
        Color32[] px = QR_CODEUtil.Encode2Color32(text);
        Assert.Equal(256 * 256, px.Length);
        var lum = new byte[px.Length];
        // The array holds rows bottom-up, as Unity textures do, so rows are flipped into a
        // top-down buffer: pixel row 0 goes to offset 255 * 256. Red alone serves as luminance
        // since the code is black and white.
        for (int y = 0; y < 256; y++)
            for (int x = 0; x < 256; x++) lum[(255 - y) * 256 + x] = px[y * 256 + x].r; // bottom row first → top first
        var src = new ZXing.RGBLuminanceSource(lum, 256, 256, ZXing.RGBLuminanceSource.BitmapFormat.Gray8);
        // ZXing binarizes and decodes the buffer; the text must come back exactly.
        Assert.Equal(text, new ZXing.QrCode.QRCodeReader().decode(new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(src))).Text);
        // The texture variant is checked for size only.
        Texture2D tex = QR_CODEUtil.Encode2Texture2D(text);
        Assert.Equal((256, 256), (tex.width, tex.height));
    }

    [Fact]
    public void CaptureWritesAPngOfTheRectInScreenPixels()
    {
        var shot = (RectTransform)new GameObject("shot").transform;
        shot.SetParent(canvas, false);
        shot.sizeDelta = new Vector2(200, 100);
        string file = Path.Combine(Persistent, "capture", "shot.png"), got = null;
        // CaptureByUI is a coroutine, so it runs on the DelayedTask host; its callback gets the
        // file path and the test waits for it.
        DelayedTask.Instance.StartCoroutine(CaptureUtil.CaptureByUI(shot, file, f => got = f));
        RunUntil(() => got != null);
        // Bytes 1 to 3 of a PNG signature spell "PNG"; the IHDR chunk holds width at byte 16 and
        // height at byte 20, big-endian, so 200x100 units give 300x150.
        byte[] png = File.ReadAllBytes(file);
        Assert.Equal("PNG", Encoding.ASCII.GetString(png, 1, 3));
        // 1080x1920 screen over a 720x1280 reference: 1.5 pixels a unit.
        Assert.Equal((300, 150), (System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))));
    }

    [Fact]
    public void DelayedTasksRunAfterTheirDelayConditionOrEveryRepeatUntilStopped()
    {
        var dt = DelayedTask.Instance;
        var log = new List<string>();
        bool ready = false;
        int loops = 0, frames = 0;
        // One-shot after 0.5 s.
        dt.AddDelayedTask(() => log.Add("delay"), 0.5f);
        // Fires once the condition turns true, checked as time passes.
        dt.AddDelayedTask(() => log.Add("until"), () => ready);
        // First run after 1 s, then every 0.5 s; each run throws, and the test expects the loop to
        // go on. The returned Coroutine is the handle used to stop it.
        Coroutine loop = dt.AddLoopTask(() => { loops++; throw new InvalidOperationException("logged, loop goes on"); }, 1f, 0.5f);
        dt.AddPerFrameTask(() => frames++);
        // At 0.4 s nothing has fired; at 0.6 s the delay is due, and at 0.7 s the condition task
        // has fired too.
        RunFor(0.4f);
        Assert.Empty(log);
        RunFor(0.2f);
        ready = true;
        RunFor(0.1f);
        Assert.Equal(new[] { "delay", "until" }, log);
        RunFor(1.5f); // 2.2 s: loop ran at 1, 1.5 and 2
        Assert.Equal(3, loops);
        // After stopping, another second passes with the count unchanged.
        dt.StopCoroutine(loop);
        RunFor(1f);
        Assert.Equal(3, loops);
        // The per-frame task is never stopped: 3.2 s of simulated time in all, so 150 to 170
        // frames means about 50 a second.
        Assert.InRange(frames, 150, 170);

        // Once the host is destroyed no task is taken.
        GameObject.Destroy(dt.gameObject);
        // Destroy takes effect at the end of a frame, hence the run before asking; a null return
        // means the task was refused.
        RunFor(0.1f);
        Assert.Null(dt.AddDelayedTask(() => log.Add("late"), 0.1f));
    }

    [Fact]
    public void ObjectPoolTakesAnObjectBackAfterItsDelay()
    {
        var coin = new GameObject("coin");
        // The recycle is due 1 s from now; the pool looks objects up by name.
        ObjectPool.Instance.DelayRecycleGameObject(coin, 1f);
        RunFor(0.9f);
        Assert.True(coin.activeSelf);
        // Before the delay the pool has nothing named "coin".
        Assert.Null(ObjectPool.Instance.GetGameObject("coin"));
        RunFor(0.2f);
        Assert.False(coin.activeSelf);
        // Getting returns the same instance, reactivated, and takes it out of the pool, so a
        // second get returns null.
        Assert.Same(coin, ObjectPool.Instance.GetGameObject("coin"));
        Assert.True(coin.activeSelf);
        Assert.Null(ObjectPool.Instance.GetGameObject("coin"));
    }

    [Fact]
    public void FlightsEndAtTheTargetBackInTheObjectPool()
    {
        var prefab = new GameObject("gold");
        var layer = new GameObject("layer").transform;
        int landed = 0;
        // A copy of the prefab flies under layer from the origin to (4, 10, 0); the callback
        // counts landings.
        GameObjectFlyUtil.StartFly(prefab, layer, new Vector3(0, 0, 0), new Vector3(4, 10, 0), () => landed++);
        GameObject fly = layer.GetChild(0).gameObject;
        RunFor(0.5f);
        // Halfway through the flight the copy is between start and end.
        Assert.InRange(fly.transform.position.y, 1f, 9f);
        RunFor(0.6f);
        // By 1.1 s it has landed once and been deactivated at the target.
        Assert.Equal(1, landed);
        Assert.False(fly.activeSelf);
        Near(new Vector3(4, 10, 0), fly.transform.position);

        // The seed flight pops from 0.3 scale for 0.3 s, then moves; the pooled object is reused.
        GameObjectFlyUtil.StartFlyLine_Seed(prefab, layer, new Vector3(1, 1, 0), new Vector3(-3, 5, 0), () => landed++, 0.5f);
        // Still one child: the pooled copy is reused and reactivated instead of making a new one.
        Assert.Equal(1, layer.childCount);
        Assert.True(fly.activeSelf);
        RunFor(0.2f);
        // At 0.2 s the copy is still growing at its start point.
        Near(new Vector3(1, 1, 0), fly.transform.position);
        // Above the 0.3 start scale; the upper bound leaves room for a pop past 1.
        Assert.InRange(fly.transform.localScale.x, 0.31f, 1.2f);
        RunFor(0.7f);
        Assert.Equal(2, landed);
        Near(new Vector3(-3, 5, 0), fly.transform.position);
        // After landing the copy is back in the pool under the prefab's name.
        Assert.Same(fly, ObjectPool.Instance.GetGameObject("gold"));
    }

    [Fact]
    public void TapsReachEventTriggerListenersAndUIPlaySoundPlaysOnItsTrigger()
    {
        var btn = new GameObject("btn");
        btn.transform.SetParent(canvas, false);
        GameObject clicked = null;
        int pressed = 0;
        // onClick receives the GameObject that was clicked.
        EventTriggerListener.Get(btn).onClick = g => clicked = g;
        var listener = EventTriggerListener.Get(btn, false);
        listener.onPress = _ => pressed++;
        // The click is expected to be handled and to pass btn to onClick.
        Assert.True(ExecuteEvents.Click(btn));
        Assert.Same(btn, clicked);
        // onPress each frame while held down.
        listener.OnPointerDown(null);
        RunFor(0.1f);
        listener.OnPointerUp(null);
        int held = pressed;
        RunFor(0.1f);
        // Held 0.1 s gives 4 to 6 onPress calls, and none follow the release.
        Assert.InRange(held, 4, 6);
        Assert.Equal(held, pressed);

        var widget = new GameObject("widget");
        var sound = widget.AddComponent<UIPlaySound>();
        sound.trigger = UIPlaySound.Trigger.OnRelease;
        sound.pitch = 1.5f;
        ExecuteEvents.Click(widget);
        // Without a clip no "UISound" object is made.
        Assert.Null(GameObject.Find("UISound")); // no clip, no sound
        sound.audioClip = new AudioClip();
        ExecuteEvents.Click(widget);
        // With a clip the click makes a "UISound" object whose AudioSource has the configured
        // pitch.
        Assert.Equal(1.5f, GameObject.Find("UISound").GetComponent<AudioSource>().pitch);
    }

    [Fact]
    public void ListsFillReuseAndHideTheirItems()
    {
        var data = new List<ItemBase> { new ItemBase(), new ItemBase(), new ItemBase() };
        var item = new GameObject("item");
        item.AddComponent<RowItem>();
        var list = new GameObject("list").AddComponent<XHList>();
        list.GoPrefabItem = item;
        list.TranListRoot = new GameObject("root").transform;
        list.GoNoData = new GameObject("nodata");
        // One prefab copy per item under the root, each given its item in order.
        list.UpdateListItem(data);
        Assert.Equal(3, list.TranListRoot.childCount);
        Assert.Same(data[2], list.mListItem[2].GetComponent<RowItem>().Data);
        Assert.False(list.GoNoData.activeSelf);
        // Shrinking keeps the copies but hides the extra ones; the first copy is rebound to the
        // new first item.
        list.UpdateListItem(data.GetRange(1, 1));
        Assert.Equal(new[] { true, false, false }, list.mListItem.Select(i => i.activeSelf));
        Assert.Same(data[1], list.mListItem[0].GetComponent<RowItem>().Data);
        // An empty list shows the no-data object.
        list.UpdateListItem(new List<ItemBase>());
        Assert.True(list.GoNoData.activeSelf);

        // The grid view makes one ItemPrefab0 copy per data item, by row and column.
        var grid = new GameObject("grid");
        var view = grid.AddComponent<LoopGridView>();
        // Two per row: three items fill row 0 with two and put the third at row 1, column 0.
        view.mFixedRowOrColumnCount = 2;
        // The grid takes its item template from a child of this name.
        new GameObject("ItemPrefab0").AddComponent<RowItem>().transform.SetParent(grid.transform, false);
        var script = grid.AddComponent<GridViewScrollScript>();
        script.mLoopGridView = view;
        script.dataSourceMgr = grid.AddComponent<ScrollDataMgr>();
        script.dataSourceMgr.DataList.AddRange(data);
        script.InitGridScrollView();
        // Active children only; exactly the three data items must be among them, in order.
        var cells = grid.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<RowItem>()).ToList();
        Assert.Equal(data, cells.Select(c => c.Data));
        Assert.Equal((1, 0), (cells[2].Row, cells[2].Col));
    }

    [Fact]
    public void ScreenFitScriptsScaleForAPhoneScreen()
    {
        var scaler = new GameObject("fit");
        scaler.AddComponent<CanvasScaler>();
        scaler.AddComponent<CanvasScalerFit>();
        // CanvasScalerFit sets this match value for the 1080x1920 screen.
        Assert.Equal(0.844f, scaler.GetComponent<CanvasScaler>().matchWidthOrHeight);

        // Right-aligned buttons grow 1.4 times keeping the right edge and the scaled gaps.
        var row = new GameObject("row");
        // The row is inactive while its buttons are placed, so the component's start-up work runs
        // on activation with both children present.
        row.SetActive(false);
        foreach (var x in new[] { 0f, -150f })
        {
            var b = new GameObject("b").transform;
            b.SetParent(row.transform, false);
            b.localPosition = new Vector3(x, 0, 0);
        }
        row.AddComponent<SetScaleAndAlign>().m_mode = SetScaleAndAlign.Mode.Right;
        row.SetActive(true);
        // The 150 gap between the buttons becomes 210, which is 150 times 1.4.
        Near(new Vector3(-20, 0, 0), row.transform.GetChild(0).localPosition);
        Near(new Vector3(-230, 0, 0), row.transform.GetChild(1).localPosition);
        Assert.Equal(1.4f, row.transform.GetChild(1).localScale.x, 3);

        var cam = new GameObject("cam").AddComponent<Camera>();
        cam.gameObject.AddComponent<ThrdCameraAdjust>().increaseFieldOfView_ = 1.1f;
        var room = new GameObject("room");
        // Kept inactive until the fields are set, so the component sees them when activated.
        room.SetActive(false);
        var res = room.AddComponent<SetRenderResolution>();
        res.rawImage = room.AddComponent<RawImage>();
        res.rawImageCamera = new GameObject("rawCam").AddComponent<Camera>();
        res.rawImageCamera.enabled = false;
        room.SetActive(true);
        // A few frames for the adjustments to apply.
        RunFor(0.04f);
        // 60° widened by the iPhone X aspect over this one's (2436/1125 ÷ 1080/1920), ×1.1 on a phone.
        Assert.Equal(254.07f, cam.fieldOfView, 1);
        // The camera renders into a full-screen texture that the raw image shows, and the raw
        // image camera is turned on.
        Assert.Same(cam.targetTexture, res.rawImage.texture);
        Assert.Equal((1080, 1920), (cam.targetTexture.width, cam.targetTexture.height));
        Assert.True(res.rawImageCamera.enabled);
    }

    [Fact]
    public void ImageShaderUtilGivesAnImageItsOwnMaterialWithClampedValues()
    {
        // Reads the Material's non-public floats dictionary by reflection to see the shader values
        // that were set.
        static float Value(Material m, string key) =>
            ((Dictionary<string, float>)typeof(Material).GetField("floats", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m))[key];
        var image = new GameObject("icon").AddComponent<Image>();
        var other = new GameObject("other").AddComponent<Image>();
        // A saturation of 2 is clamped to 1; darkening by default sets a tone intensity of -0.3.
        UIImageShaderUtil.ImageToGray(image, 2f);
        Material own = image.material;
        UIImageShaderUtil.ImageToDark(image);
        // Both calls share the one material made for this image; the untouched image keeps the
        // default UI material.
        Assert.Same(own, image.material);
        Assert.Equal("Default UI Material", other.material.name);
        Assert.Equal((1f, -0.3f), (Value(own, "_Saturation"), Value(own, "_ToneIntensity")));
        // -5 is clamped to -1, on a material of the other image's own.
        UIImageShaderUtil.ImageToDark(other, -5f);
        Assert.NotSame(own, other.material);
        Assert.Equal(-1f, Value(other.material, "_ToneIntensity"));
    }

    [Fact]
    public void ZheZhaoAnimFadesTheMaskInWhenShown()
    {
        var mask = new GameObject("mask");
        var image = mask.AddComponent<Image>();
        // Added to an active object, the component starts the fade at once.
        mask.AddComponent<ZheZhaoAnim>();
        RunFor(0.1f);
        Assert.InRange(image.color.a, 0.05f, 0.75f);
        RunFor(0.3f);
        // After 0.4 s the alpha has settled at 0.8.
        Assert.Equal(0.8f, image.color.a, 3);
    }
}
