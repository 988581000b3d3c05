/*
 * Builds and drives a headless session of the game. Start resets the engine loop and the game's
 * static fields, seeds UnityEngine.Random, loads the templates from the data file through Prefabs,
 * builds the scene's managers and the canvas's UI tree, and steps one frame. BuildScene keeps a
 * fixed order: the canvas exists before any UI call, and BuildUI runs before BuildStudents and
 * BuildPanels, which reuse its panels. The [scene] assignments run only after every scene object
 * exists. Afterwards Command turns one text line into a handler call, an input event, a slider
 * value, a wait or a Show report. Handler, key, hold and release commands each advance the loop by
 * one frame, so their effects land before the next line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Douququ.Host
{
    /// <summary>
    /// The engine's part for this game: builds the main scene and the prefabs, runs the frames and
    /// carries out the player's typed commands.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// One frame's length in seconds, 1/30. Start, Wait and Run step the loop by this amount.
        /// </summary>
        public const float Frame = 1f / 30f;
        /// <summary>
        /// Layer given to the obstacles. BuildScene gives PathFinder the mask 1 &lt;&lt; 11 = 2048,
        /// so only this layer's bit is set.
        /// </summary>
        public const int ObstacleLayer = 11;
        public Prefabs Prefabs { get; private set; }
        /// <summary>
        /// Root of every UI path. It is set in BuildScene before the first UI call.
        /// </summary>
        GameObject canvas;

        /// <summary>
        /// Default data file, units.txt in the running program's base directory. Start uses it when
        /// no path is given.
        /// </summary>
        public static string DataFile => Path.Combine(AppContext.BaseDirectory, "units.txt");

        /// <summary>
        /// Statics are reset before anything is created, so no field of an earlier session
        /// survives. Prefabs.Load runs before BuildScene because the scene reads the roster lines
        /// and [scene] lines from it.
        /// </summary>
        public static Game Start(int? seed = null, string dataFile = null)
        {
            EngineLoop.Reset();
            ResetStatics();
            // Without a seed the tick count is used, so runs differ. A given seed fixes the
            // starting state of UnityEngine.Random.
            UnityEngine.Random.InitState(seed ?? Environment.TickCount);
            var game = new Game();
            game.Prefabs = Prefabs.Load(dataFile ?? DataFile);
            // The scene is built between setting EngineLoop.Loading and calling EndLoading. One
            // frame is stepped before the game is handed back.
            EngineLoop.Loading = true;
            game.BuildScene();
            EngineLoop.EndLoading();
            EngineLoop.Step(Frame);
            return game;
        }

        // A fresh start leaves the game's static fields as a new process has them, as entering play mode does.
        static void ResetStatics()
        {
            // Open generic types are skipped, since their static fields can't be set without type
            // arguments. Each static field that is neither const nor readonly goes to its default,
            // zero for value types and null otherwise. The type's static constructor, if any, then
            // runs again, so fields with initializers get those values back and the rest stay
            // zero.
            foreach (var type in typeof(Enemy).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            {
                foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                type.TypeInitializer?.Invoke(null, null);
            }
        }

        /// <summary>
        /// A plain object with no parent and the given components, unlike UI, which nests under the
        /// canvas.
        /// </summary>
        GameObject Obj(string name, params Type[] components) => new GameObject(name, components);

        // A UI object at a path under the canvas; "off" objects start hidden.
        GameObject UI(string path, params Type[] components)
        {
            // Walks the path one name at a time from the canvas. It reuses a child of that name,
            // or makes one with a RectTransform and keeps its local layout. Components go only on
            // the last object, so a second call with the same path returns the same object but
            // adds the components again. BuildUI relies on this reuse: Red4Slot is made inside the
            // slot loop and fetched again afterwards.
            var t = canvas.transform;
            foreach (var part in path.Split('/'))
            {
                var next = t.Find(part);
                if (next == null) { next = new GameObject(part, typeof(RectTransform)).transform; next.SetParent(t, false); }
                t = next;
            }
            foreach (var c in components) t.gameObject.AddComponent(c);
            return t.gameObject;
        }
        /// <summary>
        /// Only the object at the end of the path is deactivated. Children added later stay active
        /// themselves but are hidden with it, and Show does not descend into it.
        /// </summary>
        GameObject Hidden(string path, params Type[] components) { var go = UI(path, components); go.SetActive(false); return go; }
        /// <summary>
        /// TextMeshProUGUI is added ahead of any extra components, and the value returned is that
        /// text component.
        /// </summary>
        TextMeshProUGUI Text(string path, params Type[] more) => UI(path, more.Prepend(typeof(TextMeshProUGUI)).ToArray()).GetComponent<TextMeshProUGUI>();

        void BuildScene()
        {
            // Find returns the first object that has a component of the asked type. These single
            // managers are therefore what handlers and [scene] lines reach.
            Obj("DouququManager", typeof(DouququManager));
            var enemies = Obj("EnemyManager", typeof(EnemyManager)).GetComponent<EnemyManager>();
            var map = Obj("MapManager", typeof(MapManager)).GetComponent<MapManager>();
            var finder = Obj("PathFinder", typeof(PathFinder)).GetComponent<PathFinder>();
            finder.obstacleLayer = 1 << ObstacleLayer;
            finder.enableDebugLogs = false;
            Obj("BattleRecorder", typeof(BattleRecorder));
            Obj("Resolution", typeof(Resolution));

            // Sets the public fields Quan1 to Quan5, by name, to new empty objects.
            for (int i = 1; i <= 5; i++) typeof(EnemyManager).GetField("Quan" + i).SetValue(enemies, Obj("Quan" + i));
            // Obstacles: two rocks and a Yuanshijitan, all hidden until a run lays one.
            foreach (var (name, z) in new[] { ("Rock1", 2.5f), ("Rock2", 7.5f), ("Yuanshijitan", 5f) })
            {
                // Each obstacle goes on layer 11, so the path finder's mask covers it. It is then
                // registered with the map before being hidden.
                var o = Obj(name, typeof(BoxCollider));
                o.layer = ObstacleLayer;
                o.transform.position = new Vector3(7f, 0.5f, z);
                map.Obstacles.Add(o);
                o.SetActive(false);
            }
            // Index 2 is the Yuanshijitan, the third entry of the array above. Reordering the
            // array would attach the altar to a rock.
            var altar = map.Obstacles[2].AddComponent<Yuanshijitan>();
            // effect and SPBar are parented to the altar with local placement, so they move with
            // it.
            altar.effect = Obj("effect");
            altar.effect.transform.SetParent(altar.transform, false);
            altar.effect.SetActive(false);
            altar.SPBar = Obj("SPBar", typeof(SPBar));
            altar.SPBar.transform.SetParent(altar.transform, false);
            var spbar = altar.SPBar.GetComponent<SPBar>();
            // The bar switches its two images on and off, so each sits on its own child, not on the bar itself.
            foreach (var n in new[] { "SP", "Duration" }) Obj(n, typeof(Image)).transform.SetParent(altar.SPBar.transform, false);
            // The lookups use the names given in the loop above, so the two must match.
            spbar.SP = altar.SPBar.transform.Find("SP").GetComponent<Image>();
            spbar.Duration = altar.SPBar.transform.Find("Duration").GetComponent<Image>();
            map.yuanshijitans.Add(altar);

            // The canvas must exist before BuildAudio, which is the first caller of UI.
            canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            BuildAudio();
            var ui = BuildUI();
            // BuildStudents and BuildPanels read parentCanvas and the panels that BuildUI made, so
            // BuildUI goes first.
            BuildStudents(ui);
            BuildPanels(ui);
            // Roster and boss lines fill the EnemyManager, and [scene] lines look up scene
            // objects, so both wait until the whole scene is built.
            Prefabs.FillRoster(enemies);
            Prefabs.AssignScene();
            // Model 3 (test) puts these into slot 1 of each side: the first lineups of the test keys, four units each.
            enemies.redtestenemynumbers.Add(new EnemyNumber { enemy = enemies.testenemy1[0], minnum = 4, maxnum = 4, quanzhong = 10 });
            // testenemy1 and testenemy2 are read only after AssignScene, and each must hold at
            // least one prefab by then.
            enemies.bluetestenemynumbers.Add(new EnemyNumber { enemy = enemies.testenemy2[0], minnum = 4, maxnum = 4, quanzhong = 10 });
        }

        void BuildAudio()
        {
            // Two AudioSources sit on one object. GetComponents returns them in the order they
            // were added, so the first becomes the UI source and the second the music source.
            var audio = Obj("AudioManager", typeof(AudioManager), typeof(AudioSource), typeof(AudioSource)).GetComponent<AudioManager>();
            var sources = audio.GetComponents<AudioSource>();
            audio.UIAudioSource = sources[0];
            audio.MusicAudioSource = sources[1];
            // Every public AudioClip field gets a clip named after the field, so none stays null.
            foreach (var f in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
                f.SetValue(audio, new AudioClip(f.Name));
            // The panel starts hidden; the three sliders and three labels are made inside it by
            // path.
            audio.AudioSetting = Hidden("AudioSetting");
            audio.Musicslider = UI("AudioSetting/Musicslider", typeof(Slider)).GetComponent<Slider>();
            audio.UIslider = UI("AudioSetting/UIslider", typeof(Slider)).GetComponent<Slider>();
            audio.Soundeffectslider = UI("AudioSetting/Soundeffectslider", typeof(Slider)).GetComponent<Slider>();
            audio.Music = Text("AudioSetting/Music");
            audio.UI = Text("AudioSetting/UI");
            audio.Soundeffect = Text("AudioSetting/Soundeffect");
        }

        UIManager BuildUI()
        {
            var ui = Obj("UIManager", typeof(UIManager)).GetComponent<UIManager>();
            ui.parentCanvas = canvas.GetComponent<Canvas>();
            ui.Zhujiemian = UI("Zhujiemian");
            ui.maxnum = UI("Zhujiemian/maxnum");
            ui.maxmoneynum = Text("Zhujiemian/maxnum/maxmoneynum");
            ui.max999 = UI("Zhujiemian/max999");
            ui.Specification = Hidden("Specification");
            ui.introduction = UI("Specification/introduction");
            ui.disclaimer = Hidden("Specification/disclaimer");
            ui.Shangkeqili = Hidden("Shangkeqili");
            ui.Wuxuruchang = Hidden("Wuxuruchang");
            ui.Biaoti = UI("Wuxuruchang/Biaoti", typeof(Animator));
            ui.textWuxuruchang = UI("Wuxuruchang/textWuxuruchang", typeof(TextMeshProUGUI));
            ui.Kannuote = Hidden("Kannuote", typeof(Animator));
            ui.kannuoteanimator = ui.Kannuote.GetComponent<Animator>();
            // Four slots per side, with the UIManager fields set by name. For side Red and i 2 the
            // fields are Red2, RedImage2 and RedText2, at Kannuote/Red2. Slot 4 sits one level
            // deeper, at Kannuote/Red4Slot/Red4.
            foreach (var side in new[] { "Red", "Blue" })
                for (int i = 1; i <= 4; i++)
                {
                    string slot = $"Kannuote/{(i == 4 ? side + "4Slot/" : "")}{side}{i}";
                    typeof(UIManager).GetField(side + i).SetValue(ui, UI(slot));
                    typeof(UIManager).GetField(side + "Image" + i).SetValue(ui, UI(slot + "/Image", typeof(Image)).GetComponent<Image>());
                    typeof(UIManager).GetField(side + "Text" + i).SetValue(ui, Text(slot + "/Text"));
                }
            // These reuse the holders that the loop made for slot 4.
            ui.Red4Slot = UI("Kannuote/Red4Slot");
            ui.Blue4Slot = UI("Kannuote/Blue4Slot");
            ui.Xueyuan = UI("Kannuote/Xueyuan");
            // Each of these fields gets the GameObject that carries the Button, not the Button
            // component.
            foreach (var b in new[] { "selectbutton31", "selectbutton32", "selectbutton41", "selectbutton42" })
                typeof(UIManager).GetField(b).SetValue(ui, UI("Kannuote/" + b, typeof(Button)));
            ui.Dubo = Hidden("Kannuote/Dubo", typeof(Animator));
            ui.selectanimator = ui.Dubo.GetComponent<Animator>();
            ui.textKannuote = UI("Kannuote/Dubo/textKannuote", typeof(TextMeshProUGUI), typeof(TextShow));
            ui.Xuanzeduiwu = UI("Kannuote/Dubo/Xuanzeduiwu");
            ui.Benjinbili = Hidden("Kannuote/Dubo/Benjinbili");
            ui.noall = UI("Kannuote/Dubo/Benjinbili/noall");
            ui.all = UI("Kannuote/Dubo/Benjinbili/all");
            ui.Jingqingjianzheng = Hidden("Kannuote/Dubo/Jingqingjianzheng");
            ui.Zuobianlan = UI("Kannuote/Dubo/Zuobianlan");
            ui.xzdw = UI("Kannuote/Dubo/Zuobianlan/xzdw");
            ui.bjbl = UI("Kannuote/Dubo/Zuobianlan/bjbl");
            ui.jqjz = UI("Kannuote/Dubo/Zuobianlan/jqjz");
            ui.Kaizhan = Hidden("Kaizhan");
            ui.zantingjixu = Hidden("zantingjixu");
            ui.zhandoulunci = Text("zantingjixu/zhandoulunci");
            ui.Shuying = Hidden("Shuying");
            ui.Juneijiesuan = Hidden("Juneijiesuan");
            ui.Zuizhongjiesuan = Hidden("Zuizhongjiesuan");
            // One display per side: hongdanwei takes Mangheleft and landanwei takes Mangheright.
            // Each has a hidden template child, original, with an Animator, a MangheUnit and an
            // image child, and it is handed to MangheXianshi.
            foreach (var (field, side) in new[] { ("hongdanwei", "left"), ("landanwei", "right") })
            {
                var shown = UI("Manghe" + side, typeof(GridLayoutGroup), typeof(MangheXianshi)).GetComponent<MangheXianshi>();
                shown.original = Hidden("Manghe" + side + "/original", typeof(Animator), typeof(MangheUnit));
                shown.original.GetComponent<MangheUnit>().image = UI("Manghe" + side + "/original/image", typeof(Image)).GetComponent<Image>();
                typeof(UIManager).GetField(field).SetValue(ui, shown.gameObject);
            }
            return ui;
        }

        void BuildStudents(UIManager ui)
        {
            // The student grids sit under Kannuote/Xueyuan, which BuildUI made.
            var students = Obj("XueyuanManager", typeof(XueyuanManager)).GetComponent<XueyuanManager>();
            students.parentCanvas = ui.parentCanvas;
            students.reds = UI("Kannuote/Xueyuan/reds", typeof(GridLayoutGroup));
            students.blues = UI("Kannuote/Xueyuan/blues", typeof(GridLayoutGroup));
            // touzixueyuantouxiang is made while EngineLoop.MakingPrefabs is set, the same flag
            // Prefabs.Load holds while it builds templates. The flag is cleared right after.
            EngineLoop.MakingPrefabs = true;
            students.touzixueyuantouxiang = new GameObject("touzixueyuantouxiang", typeof(RectTransform), typeof(Image));
            EngineLoop.MakingPrefabs = false;
            // Twelve students, each with a sprite named xueyuan1 to xueyuan12 and no faction. The
            // five lists beside them get one placeholder per student, so every list has twelve
            // entries and index i - 1 means the same student in all of them.
            for (int i = 1; i <= 12; i++)
            {
                students.xueyuans.Add(new Xueyuan { sprite = new Sprite("xueyuan" + i), name = "学员" + i, currentFaction = FACTION.NONE });
                students.sprites.Add(null);
                students.names.Add(null);
                students.factions.Add(FACTION.NONE);
                students.wintimes.Add(0);
                students.already.Add(false);
            }
        }

        void BuildPanels(UIManager ui)
        {
            // The x1, x2, x3, pause and set buttons are made inside the zantingjixu panel from
            // BuildUI and handed to SettingPause by field name.
            var pause = Obj("SettingPause", typeof(SettingPause)).GetComponent<SettingPause>();
            foreach (var n in new[] { "x1", "x2", "x3", "pause", "set" }) typeof(SettingPause).GetField(n).SetValue(pause, UI("zantingjixu/" + n, typeof(Button)));
            pause.pausing = UI("zantingjixu/pausing");
            pause.pauseUI = Hidden("pauseUI");
            pause.settingUI = Hidden("settingUI");

            // The stake, confirm, result and round components are added to panels BuildUI already
            // made. Their children are looked up under those same paths.
            var stake = ui.Benjinbili.AddComponent<Benjinbili>();
            stake.yu_e = Text("Kannuote/Dubo/Benjinbili/yu_e");
            stake.peilv = Text("Kannuote/Dubo/Benjinbili/peilv");
            stake.lianshengjiacheng = UI("Kannuote/Dubo/Benjinbili/lianshengjiacheng");

            var confirm = ui.Jingqingjianzheng.AddComponent<Jingqingjianzheng>();
            const string j = "Kannuote/Dubo/Jingqingjianzheng/";
            confirm.touzixiangmu = Text(j + "touzixiangmu");
            confirm.peilv = Text(j + "peilv");
            confirm.touzizijin = Text(j + "touzizijin");
            confirm.kenenghuode = Text(j + "kenenghuode");
            confirm._10 = UI(j + "_10"); confirm._30 = UI(j + "_30"); confirm._60 = UI(j + "_60"); confirm.all = UI(j + "all");
            confirm.lianshengjiacheng = UI(j + "lianshengjiacheng");

            var result = ui.Shuying.AddComponent<Shuying>();
            result.zuoying = UI("Shuying/zuoying"); result.youying = UI("Shuying/youying"); result.shuangying = UI("Shuying/shuangying");

            var round = ui.Juneijiesuan.AddComponent<Juneijiesuan>();
            round.yu_e = UI("Juneijiesuan/yu_e", typeof(TextMeshProUGUI), typeof(TextShow));
            round.jiaqian = UI("Juneijiesuan/jiaqian", typeof(TextMeshProUGUI));
            round.jianqian = UI("Juneijiesuan/jianqian", typeof(TextMeshProUGUI));
            // Five result markers, set by field name, each a plain object under the panel.
            foreach (var n in new[] { "ying", "shu", "leftwin", "rightwin", "bothwin" }) typeof(Juneijiesuan).GetField(n).SetValue(round, UI("Juneijiesuan/" + n));
            round.xiayilun = UI("Juneijiesuan/xiayilun", typeof(Button));
            round.jieke = UI("Juneijiesuan/jieke", typeof(Button));

            // The final panel gets the very objects that UIManager and SettingPause hold, so pause
            // must be built above these lines.
            var final = ui.Zuizhongjiesuan.AddComponent<Zuizhongjiesuan>();
            final.settingUI = pause.settingUI; final.pauseUI = pause.pauseUI;
            final.zantingjixu = ui.zantingjixu; final.zhujiemian = ui.Zhujiemian; final.wuxuruchang = ui.Wuxuruchang;
            final.juneijiesuan = ui.Juneijiesuan; final.kaizhan = ui.Kaizhan; final.shuying = ui.Shuying; final.shangkeqili = ui.Shangkeqili;
            final.zhanjinum = Text("Zuizhongjiesuan/zhanjinum");
            final.liansheng = Text("Zuizhongjiesuan/liansheng");
            final.max999 = UI("Zuizhongjiesuan/max999");
            final.no999 = UI("Zuizhongjiesuan/no999");
            final.kannuotehua = UI("Zuizhongjiesuan/kannuotehua", typeof(TextMeshProUGUI), typeof(TextShow));
            final.zichan = UI("Zuizhongjiesuan/zichan", typeof(TextMeshProUGUI), typeof(TextShow));
        }

        /// <summary>Lets <paramref name="seconds"/> of real time pass, frame by frame.</summary>
        public void Wait(float seconds)
        {
            // Steps whole frames until they add up to the requested time: wait 1 takes 30 steps,
            // and wait 0 takes none. The 1e-4 slack allows for rounding in t, so a sum landing
            // just under seconds doesn't add an extra step. A quit request ends the loop early.
            for (float t = 0; t < seconds - 1e-4f && !EngineLoop.QuitRequested; t += Frame) EngineLoop.Step(Frame);
        }

        /// <summary>The scene's first object of a type, as a button's or a field's target.</summary>
        public static Component Find(Type type) => EngineLoop.SceneObjects.Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        /// <summary>
        /// A null result passes through the cast, so a missing object gives null rather than an
        /// exception.
        /// </summary>
        public static T Find<T>() where T : Component => (T)Find(typeof(T));

        /// <summary>
        /// Carries out one typed command: <c>Type.Handler</c> (a button's handler on the scene's object),
        /// <c>slider Name value</c>, <c>key K</c>, <c>hold K</c>, <c>release K</c>, <c>wait N</c> or <c>show</c>.
        /// Returns what the command prints; a type, number, key or slider that isn't known is answered by one line.
        /// </summary>
        public string Command(string line)
        {
            // Only parsing and lookup errors turn into the one-line answer. Examples are wait with
            // no number (index out of range), wait abc (format), and an unknown key or type name.
            // Any other exception reaches the caller.
            try { return Run(line); }
            catch (Exception e) when (e is InvalidDataException || e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                return "not understood: " + line;
            }
        }

        string Run(string line)
        {
            // A blank or spaces-only line does nothing and returns an empty answer.
            var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return "";
            switch (w[0])
            {
                case "wait": Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); return "";
                case "show": return Show();
                // key, hold and release hand the key to Input and step one frame so scripts see
                // it. slider and show step no frame.
                case "key": Input.Press(Key(w[1])); EngineLoop.Step(Frame); return "";
                case "hold": Input.Hold(Key(w[1])); EngineLoop.Step(Frame); return "";
                case "release": Input.Release(Key(w[1])); EngineLoop.Step(Frame); return "";
                case "slider":
                    // The slider is the field of the scene's AudioManager named by the second
                    // word, for example slider Musicslider 0.5. A missing field, or one that isn't
                    // a Slider, throws ArgumentException and is answered as not understood.
                    var slider = typeof(AudioManager).GetField(w[1])?.GetValue(Find<AudioManager>()) as Slider ?? throw new ArgumentException(w[1]);
                    slider.value = float.Parse(w[2], CultureInfo.InvariantCulture);
                    return "";
            }
            // Any other line must be Type.Handler. The part before the first dot names the type
            // through Prefabs.TypeNamed, which throws on unknown names. The rest names a public
            // instance method that takes no parameters.
            int dot = w[0].IndexOf('.');
            if (dot < 0) return "unknown command: " + line;
            var type = Prefabs.TypeNamed(w[0].Substring(0, dot));
            var target = Find(type);
            var method = type.GetMethod(w[0].Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
            if (target == null || method == null) return "no such handler: " + w[0];
            // An exception inside the handler is logged through its inner exception, and the frame
            // is still stepped, so a failing handler doesn't end the session.
            try { method.Invoke(target, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            EngineLoop.Step(Frame);
            return "";
        }

        /// <summary>
        /// A single digit maps to its Alpha key, so key 1 becomes Alpha1. Other names are parsed
        /// ignoring case, so space gives Space.
        /// </summary>
        static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name.Length == 1 && char.IsDigit(name[0]) ? "Alpha" + name : name, true);

        /// <summary>
        /// True when the last entry in the object's Animator triggers is 退出. It is false when there
        /// is no Animator.
        /// </summary>
        static bool Left(Transform t) => t.GetComponent<Animator>()?.triggers.LastOrDefault() == "退出";

        // A visible part by its text, an image by its sprite's name, and a part with neither and nothing visible under it by its name.
        static void ShowPart(StringBuilder sb, string path, Transform part)
        {
            // An inactive or departed part is skipped along with its whole subtree. Empty text
            // falls through to the image test, so a part with empty text and no image prints
            // nothing, though its children are still listed. Paths are relative to the panel, for
            // example Dubo/Benjinbili/yu_e under Kannuote.
            if (!part.gameObject.activeSelf || Left(part)) return;
            var text = part.GetComponent<TextMeshProUGUI>();
            var image = part.GetComponent<Image>();
            if (text != null && !string.IsNullOrEmpty(text.text)) sb.AppendLine($"  {path}: {text.text}");
            else if (image != null) sb.AppendLine($"  {path}: <{(image.sprite == null ? "" : image.sprite.name)}>");
            else if (text == null && !part.Cast<Transform>().Any(c => c.gameObject.activeSelf)) sb.AppendLine("  " + path);
            foreach (Transform child in part) ShowPart(sb, path + "/" + child.name, child);
        }

        /// <summary>The screen: the visible panels with their visible parts, then the units on the field.</summary>
        public string Show()
        {
            var sb = new StringBuilder();
            var d = DouququManager.Instance;
            // The header gives the round, the money rounded to a whole number by F0, the time
            // scale and the screen mode.
            sb.AppendLine($"round {d.round}  money {d.currentMoney:F0}  timescale {Time.timeScale}  screen {Screen.width}x{Screen.height} {(Screen.fullScreen ? "fullscreen" : "windowed")}");
            // Only the canvas's direct children count as panels. Each visible panel becomes a
            // bracketed heading followed by its parts.
            foreach (Transform panel in canvas.transform)
            {
                // A panel whose animator last played "退出" has left the screen.
                if (!panel.gameObject.activeSelf || Left(panel)) continue;
                sb.AppendLine("[" + panel.name + "]");
                foreach (Transform part in panel) ShowPart(sb, part.name, part);
            }
            // Red units are listed first, then blue, skipping null entries. Each shows current and
            // base HP rounded to whole numbers.
            foreach (var (side, list) in new[] { ("RED", EnemyManager.Instance.RedEnemies), ("BLUE", EnemyManager.Instance.BlueEnemies) })
                foreach (var unit in list.Where(u => u != null))
                {
                    var e = unit.GetComponent<Enemy>();
                    sb.AppendLine($"  {side} {e.UnitName} HP {e.currentHP:F0}/{e.BASEHP:F0}");
                }
            return sb.ToString();
        }
    }
}
