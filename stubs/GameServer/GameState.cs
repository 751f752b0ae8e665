// Stands in for the game's server: the POST /api/<route> answers, from seed.json plus in-memory state.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace GameServer
{
    /// <summary>A request the server refuses: answered with code 0 and msg.</summary>
    sealed class ApiError(string msg) : Exception(msg);

    sealed class GameState
    {
        readonly JsonObject seed, land, probe, user;
        readonly HashSet<string> tokens = new();
        readonly Dictionary<string, string> codes = new();
        readonly Dictionary<int, object> baseInfo = new(); // UserBaseInfo by field number
        int gems;
        readonly Dictionary<string, (bool auth, Func<JsonObject, JsonNode> fn)> api;
        readonly string root;
        string token; // of the request being answered
        /// <summary>The msg of the last code-1 answer.</summary>
        public string Msg = "";

        public GameState(string resourceRoot)
        {
            root = resourceRoot;
            using var s = typeof(GameState).Assembly.GetManifestResourceStream("seed.json");
            seed = JsonNode.Parse(s, documentOptions: new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).AsObject();
            land = seed["user_land"].DeepClone().AsObject();
            probe = seed["probe"].DeepClone().AsObject();
            user = seed["user"].AsObject();
            tokens.Add(Str(user["user_token"]));
            string[] names = { "nick_name", "gender", "birthday", "header_url", "mobile_num", "member_type", "member_expired_at", "hearts", "last_course_id", "last_use_heart_stamp" };
            for (int i = 0; i < names.Length; i++)
            {
                var v = seed["base_info"][names[i]].AsValue();
                baseInfo[i + 1] = v.GetValueKind() == JsonValueKind.String ? Str(v) : (long)Num(v);
            }
            api = new()
            {
                ["index/initParams"] = (false, InitParams),
                ["index/index"] = (false, q => new JsonObject { ["unit_arr"] = Copy("unit_arr"), ["land_list"] = Copy("land_list"), ["crop_list"] = Copy("crop_list"), ["scene_list"] = Copy("scene_list") }),
                ["user/wechat_register"] = (false, q => { Need(q, "code", "微信授权失败"); return Login(); }),
                ["user/user_apple_login"] = (false, q => { Need(q, "apple_id", "苹果账号为空"); return Login(); }),
                ["getverifycode/get_code"] = (false, GetCode),
                ["user/user_mobile_login"] = (false, MobileLogin),
                ["index/check_idcard"] = (true, CheckIdCard),
                ["notice/ali_risk_v2"] = (true, q => { Need(q, "token", "风控token为空"); return new JsonObject(); }),
                ["notice/tdrisk_v2"] = (true, q => { Need(q, "tdtoken", "风控token为空"); return new JsonObject(); }),
                ["systems/notice"] = (true, q => Copy("notice")),
                ["userland/user_land"] = (true, q => land.DeepClone()),
                ["userland/user_plant"] = (true, Plant),
                ["userland/land_update"] = (true, Upgrade),
                ["userland/harvest"] = (true, Harvest),
                ["userland/synchro_weight"] = (true, Sync),
                ["probe/index"] = (true, q => probe.DeepClone()),
                ["probe/get_reward"] = (true, ProbeReward),
                ["probe/reward_crop"] = (true, RewardCrop),
                ["probe/addnum"] = (true, AddNum),
                ["probe/watch_ads"] = (true, WatchAds),
                ["probe/add_catch"] = (true, AddCatch),
                ["probe/reward_fertilizer"] = (true, RewardFertilizer),
            };
        }

        public bool Has(string route) => api.ContainsKey(route);
        public bool TokenValid(string token) => !string.IsNullOrEmpty(token) && tokens.Contains(token);

        /// <summary>Runs a route; the data object of a code-1 answer, or ApiError.</summary>
        public JsonNode Call(string route, string token, JsonObject q)
        {
            var (auth, fn) = api[route];
            if (auth && !TokenValid(token)) throw new ApiError("登录已失效，请重新登录");
            this.token = token;
            Msg = "";
            return fn(q);
        }

        // App version, the newest asset version (newest folder under the resource root) and its Update.bin size.
        JsonNode InitParams(JsonObject q)
        {
            string ver = Assets.Newest(root);
            return new JsonObject
            {
                ["version"] = AppVersion, ["resources_version"] = ver, ["curlastsize"] = Assets.UpdateBinSize(root, ver), ["is_update_apk"] = "",
                ["is_apple_login"] = false, ["token_is_valid"] = TokenValid(token), ["is_ali_risk"] = false, ["is_td_risk"] = false,
            };
        }

        // ---- login ----
        // The seed user with its session token, the same across restarts of this stand-in.
        JsonNode Login() => new JsonObject { ["userinfo"] = user.DeepClone() };

        JsonNode GetCode(JsonObject q)
        {
            string mobile = Need(q, "mobile", "手机号不能为空");
            if (!Regex.IsMatch(mobile, @"^1\d{10}$")) throw new ApiError("手机号格式错误");
            codes[mobile] = Str(seed["verify_code"]);
            Msg = "验证码已发送";
            return new JsonObject();
        }

        JsonNode MobileLogin(JsonObject q)
        {
            string mobile = Need(q, "mobile", "手机号不能为空"), code = Need(q, "code", "验证码不能为空");
            if (!codes.TryGetValue(mobile, out var sent) || sent != code) throw new ApiError("验证码错误");
            codes.Remove(mobile);
            return Login();
        }

        JsonNode CheckIdCard(JsonObject q)
        {
            Need(q, "realname", "姓名不能为空");
            if (!Regex.IsMatch(Str(q["id_card"]), @"^\d{17}[\dXx]$")) throw new ApiError("身份证号码格式错误");
            Msg = "实名认证成功";
            land["other_data"]["is_authentication"] = true;
            return new JsonObject();
        }

        // ---- farm ----
        JsonObject Land(JsonObject q)
        {
            int id = (int)Num(q["land_id"]);
            return land["user_land_list"].AsArray().Select(n => n.AsObject()).FirstOrDefault(n => (int)Num(n["land_id"]) == id) ?? throw new ApiError("土地不存在");
        }

        JsonObject Crop(double id) => seed["crop_list"].AsArray().Select(n => n.AsObject()).FirstOrDefault(n => Num(n["crop_id"]) == id) ?? throw new ApiError("作物不存在");

        JsonNode Plant(JsonObject q)
        {
            var row = Land(q);
            var crop = Crop(Num(q["crop_id"]));
            var cfg = seed["land_list"].AsArray().First(n => Num(n["land_id"]) == Num(row["land_id"]));
            if (!Str(cfg["crop_ids"]).Split(',').Contains(Str(crop["crop_id"]))) throw new ApiError("该土地不能种植此作物");
            row["crop_id"] = crop["crop_id"].DeepClone();
            row["invest_num"] = 0;
            row["crop_info"] = new JsonObject { ["current_crop_weight"] = 1, ["current_initial_space"] = Str(crop["initial_space"]), ["current_crop_speed"] = 1 };
            var h = land["user_harvest"];
            h["need_plant_num"] = Math.Max(0, (int)Num(h["need_plant_num"]) - 1);
            return new JsonObject { ["invest_info"] = land["invest_info"].DeepClone() };
        }

        JsonNode Upgrade(JsonObject q)
        {
            var row = Land(q);
            int n = (int)Num(q["fertilizer_num"]);
            var info = land["user_info"];
            double have = Num(info["fertilizer_num"]);
            if (n <= 0) throw new ApiError("肥料数量错误");
            if (n > have) throw new ApiError("肥料不足");
            info["fertilizer_num"] = have - n;
            int need = (int)Num(seed["land_list"].AsArray().First(c => Num(c["land_id"]) == Num(row["land_id"]))["land_fertilizer"]);
            int used = (int)Num(row["used_fertilizer"]) + n, level = (int)Num(row["land_level"]);
            for (; need > 0 && used >= need; used -= need) level++;
            row["used_fertilizer"] = used;
            row["land_level"] = level;
            return new JsonObject { ["current_fertilizer"] = have - n };
        }

        JsonNode Harvest(JsonObject q)
        {
            var h = land["user_harvest"];
            int left = (int)Num(h["need_plant_num"]);
            if (left > 0) throw new ApiError($"还需种植{left}次才能收获");
            double seeds = Num(h["get_seed"]);
            h["user_harvest_num"] = (int)Num(h["user_harvest_num"]) + 1;
            h["need_plant_num"] = (int)Num(h["need_num"]);
            land["user_info"]["seed_num"] = (Num(land["user_info"]["seed_num"]) + seeds).ToString("0.##", CultureInfo.InvariantCulture);
            var sp = land["current_speed_data"];
            return new JsonObject
            {
                ["user_harvest_num"] = h["user_harvest_num"].DeepClone(), ["next_need_num"] = h["need_num"].DeepClone(), ["get_seed"] = seeds,
                ["need_plant_num"] = h["need_plant_num"].DeepClone(), ["add_seed_num"] = seeds,
                ["current_speed_data"] = new JsonObject { ["scene_speed"] = Str(sp["current_scene_speed"]), ["land_speed"] = Str(sp["current_land_speed"]) },
            };
        }

        // crop_data "land:crop:speed:baseTime:level:investTimes|..." and the client's coin.
        JsonNode Sync(JsonObject q)
        {
            string coin = Need(q, "coin", "金币数据为空");
            var rows = new List<(JsonObject row, int[] i, string[] f)>();
            foreach (var part in Str(q["crop_data"]).Split('|', StringSplitOptions.RemoveEmptyEntries))
            {
                var f = part.Split(':');
                var i = f.Select(x => int.TryParse(x, out var v) ? v : -1).ToArray();
                if (f.Length != 6 || i[0] < 0 || i[1] < 0 || i[4] < 0 || i[5] < 0 || !double.TryParse(f[2], NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                    throw new ApiError("同步数据格式错误");
                rows.Add((Land(new JsonObject { ["land_id"] = i[0] }), i, f));
            }
            foreach (var (row, i, f) in rows)
            {
                row["crop_id"] = i[1];
                row["invest_num"] = i[5];
                row["crop_info"] = new JsonObject { ["current_crop_weight"] = i[4], ["current_initial_space"] = f[3], ["current_crop_speed"] = Num(f[2]) };
            }
            land["user_info"]["coin"] = coin;
            return new JsonObject();
        }

        // ---- happy land (probe) ----
        JsonObject ProbeData => probe["probe_data"].AsObject();

        JsonNode ProbeReward(JsonObject q)
        {
            var crop = Crop(Num(Need(q, "id", "奖励id为空")));
            int left = (int)Num(probe["probe_num"]);
            if (left <= 0) throw new ApiError("探索次数已用完");
            probe["probe_num"] = left - 1;
            var rows = probe["user_probe_data"].AsArray();
            var row = rows.FirstOrDefault(n => Num(n["crop_id"]) == Num(crop["crop_id"]));
            if (row == null) rows.Add(row = new JsonObject { ["crop_id"] = crop["crop_id"].DeepClone(), ["index"] = 0, ["probe_land_id"] = crop["land_color"].DeepClone() });
            row["index"] = (int)Num(row["index"]) + 1;
            return new JsonObject { ["is_give"] = true, ["splite_data"] = land["splite_data"].DeepClone() };
        }

        JsonNode RewardCrop(JsonObject q)
        {
            var crop = Crop(Num(Need(q, "id", "碎片id为空")));
            var rows = land["user_crop_list"].AsArray();
            var row = rows.FirstOrDefault(n => Num(n["crop_id"]) == Num(crop["crop_id"]));
            if (row == null) rows.Add(row = new JsonObject { ["crop_id"] = crop["crop_id"].DeepClone(), ["crop_fragment_num"] = 0, ["crop_up_type"] = 0 });
            row["crop_fragment_num"] = (int)Num(row["crop_fragment_num"]) + 1;
            return new JsonObject();
        }

        // One more try bought with coin; the price list is probe_data.unit_space.
        JsonNode AddNum(JsonObject q)
        {
            double coin = Big(Need(q, "coin", "金币数据为空"));
            var prices = ProbeData["unit_space"].AsArray();
            int bought = (int)Num(ProbeData["coin_probe_num"]);
            if (bought >= prices.Count) throw new ApiError("今日金币购买次数已用完");
            double price = Big(Str(prices[bought]));
            if (coin < price) throw new ApiError("金币不足");
            ProbeData["coin_probe_num"] = bought + 1;
            probe["probe_num"] = (int)Num(probe["probe_num"]) + 1;
            land["user_info"]["coin"] = Fmt(coin - price);
            return new JsonObject();
        }

        JsonNode WatchAds(JsonObject q)
        {
            int watched = (int)Num(ProbeData["watch_num"]);
            if (watched >= (int)Num(ProbeData["max_watch_num"])) throw new ApiError("今日广告次数已用完");
            ProbeData["watch_num"] = watched + 1;
            probe["probe_num"] = (int)Num(probe["probe_num"]) + (int)Num(ProbeData["watch_give_num"]);
            return new JsonObject { ["splite_data"] = AdWatched() };
        }

        JsonNode AddCatch(JsonObject q)
        {
            Crop(Num(q["id"]));
            int left = (int)Num(probe["catch_watch_num"]);
            if (left <= 0) throw new ApiError("今日再抓次数已用完");
            probe["catch_watch_num"] = left - 1;
            return new JsonObject { ["is_give"] = true, ["splite_data"] = AdWatched() };
        }

        JsonNode AdWatched()
        {
            var sd = land["splite_data"];
            sd["watch_ads_num"] = (int)Num(sd["watch_ads_num"]) + 1;
            return sd.DeepClone();
        }

        JsonNode RewardFertilizer(JsonObject q)
        {
            int left = (int)Num(probe["check_give_fertilizer_num"]);
            if (left > 0)
            {
                probe["check_give_fertilizer_num"] = --left;
                var info = land["user_info"];
                info["fertilizer_num"] = Num(info["fertilizer_num"]) + Num(seed["probe_gift_fertilizer"]);
                return new JsonObject { ["surplus_num"] = left, ["is_give"] = true };
            }
            return new JsonObject { ["surplus_num"] = 0, ["is_give"] = false };
        }

        // ---- WebSocket (MsgType InitUserInfo = 1, GetUserInfo = 2, EvNewGemstone = 3, UserHeartTokenReport = 4) ----
        /// <summary>One message from the client; the frames (MsgType, message bytes) to send back.</summary>
        public List<(int type, byte[] body)> OnSocket(int type, byte[] body)
        {
            var q = Pb.Read(body);
            switch (type)
            {
                case 1: // ReqInitUserInfo { UserBaseInfo baseInfo = 1 } -> ResInitUserInfo { err_code = 1, msg = 2 }
                    var info = Pb.Read(q.GetValueOrDefault(1) as byte[] ?? Array.Empty<byte>());
                    if (Pb.Str(info.GetValueOrDefault(1)).Trim().Length == 0) return new() { (1, Pb.Write((1, 1), (2, "昵称不能为空"))) };
                    foreach (var (n, v) in info) baseInfo[n] = v;
                    return new() { (1, Pb.Write((1, 0), (2, "保存成功"))) };
                case 2: // -> ResUserInfo { err_code = 1, UserBaseInfo baseInfo = 2 }
                    return new() { (2, Pb.Write((1, 0), (2, Pb.Write(Enumerable.Range(1, 10).Select(n => (n, baseInfo.GetValueOrDefault(n))).ToArray())))) };
                case 4: // ReqUserHeartTokenReport { last_course_id = 1 } -> ResUserHeartTokenReport { err_code = 1, message = 2 }; a heart spent earns a gem: EvNewGemstone { no = 1 }
                    string course = Pb.Str(q.GetValueOrDefault(1));
                    long hearts = Pb.Long(baseInfo[8]);
                    if (course.Length == 0) return new() { (4, Pb.Write((1, 1), (2, "课程id为空"))) };
                    if (hearts <= 0) return new() { (4, Pb.Write((1, 2), (2, "爱心不足"))) };
                    baseInfo[8] = hearts - 1;
                    baseInfo[9] = course;
                    baseInfo[10] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    return new() { (4, Pb.Write((1, 0), (2, "上报成功"))), (3, Pb.Write((1, ++gems))) };
            }
            return new();
        }

        // ---- helpers ----
        public string AppVersion => Str(seed["app_version"]);
        JsonNode Copy(string key) => seed[key].DeepClone();
        static string Str(JsonNode n) => n?.ToString() ?? "";
        static double Num(JsonNode n) => Num(Str(n));
        static double Num(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;

        static string Need(JsonObject q, string key, string msg)
        {
            string v = Str(q[key]).Trim();
            return v.Length > 0 ? v : throw new ApiError(msg);
        }

        List<string> Units => seed["unit_arr"].AsArray().Select(Str).ToList();

        /// <summary>A BigVal string such as "1.5K" (suffixes from unit_arr, steps of 1000) as a number.</summary>
        double Big(string s)
        {
            var m = Regex.Match(s.Trim(), @"^([\d.]+)(.*)$");
            int unit = m.Success ? Units.IndexOf(m.Groups[2].Value) : -1;
            if (unit < 0 || !double.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) throw new ApiError("金币数据格式错误");
            return d * Math.Pow(1000, unit);
        }

        string Fmt(double v)
        {
            int unit = 0;
            for (; v >= 1000 && unit < Units.Count - 1; unit++) v /= 1000;
            return Math.Round(v, 2).ToString("0.##", CultureInfo.InvariantCulture) + Units[unit];
        }
    }
}
