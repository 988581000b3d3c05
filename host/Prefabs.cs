/*
 * Reads the data file into template objects and keeps the lines that can only be applied later.
 * Load builds each section's object and adds its components and children at once. It stores roster
 * and boss lines for FillRoster, and stores every assignment. Assignments to templates run after
 * the whole file is read, so an @Prefab value may name a template defined further down; Defaults
 * then fills only what the file left empty. [scene] assignments wait for AssignScene, which finds
 * its targets among scene objects, so it must run only after the scene is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Douququ.Host
{
    /// <summary>
    /// Reads units.txt, the inspector's part for the prefabs, and builds them as templates.
    /// Sections: <c>[unit Name Script?]</c> (the common unit recipe plus its script),
    /// <c>[prefab Name]</c> (an empty object) and <c>[scene]</c> (fields of the scene's objects).
    /// Lines: <c>component T...</c>, <c>child path [off] T...</c>, <c>roster|boss min max weight extra</c>
    /// and <c>[path:]Type.field = value</c>, where a value is a number, word, <c>@Prefab</c>,
    /// <c>#path</c> (an object of this prefab, <c>#</c> its root) or <c>[a, b]</c>.
    /// </summary>
    public class Prefabs
    {
        /// <summary>
        /// Templates by section name. A repeated name replaces the earlier entry, though both
        /// objects still exist.
        /// </summary>
        public readonly Dictionary<string, GameObject> ByName = new Dictionary<string, GameObject>();
        /// <summary>
        /// Assignment lines paired with the section object they belong to; null marks a [scene]
        /// line.
        /// </summary>
        readonly List<(GameObject root, string line)> assignments = new List<(GameObject, string)>();
        /// <summary>
        /// The kind (roster or boss) and the line with the section's name in front. For example,
        /// roster 2 4 10 0 under [unit Foo] is stored as Foo 2 4 10 0.
        /// </summary>
        readonly List<(string list, string line)> rosters = new List<(string, string)>();
        /// <summary>
        /// Maps short names to the public types of the game's assembly and the engine's. Game types
        /// come first, so on a name clash the game's type wins.
        /// </summary>
        static readonly Dictionary<string, Type> types = typeof(Enemy).Assembly.GetTypes()
            .Concat(typeof(GameObject).Assembly.GetTypes()).Where(t => t.IsPublic)
            .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

        public static Type TypeNamed(string name) => types.TryGetValue(name, out var t) ? t : throw new InvalidDataException("no type " + name);

        public static Prefabs Load(string path)
        {
            var p = new Prefabs();
            GameObject current = null;
            // The flag is set for the whole read and cleared in finally, even when a line throws.
            EngineLoop.MakingPrefabs = true;
            try
            {
                foreach (var raw in File.ReadAllLines(path))
                {
                    // Only lines whose first non-blank character is # are skipped, so a # inside a
                    // value such as = #spine stays. A trailing comment needs a space before //.
                    var line = raw.TrimStart().StartsWith("#") ? "" : StripComment(raw).Trim();
                    if (line.Length == 0) continue;
                    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (line.StartsWith("["))
                    {
                        var head = line.Trim('[', ']').Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        // [scene] clears the current object. [unit Name Script] builds the unit
                        // recipe, with the script defaulting to Name. Any other header makes an
                        // empty object named by its second word.
                        current = head[0] == "scene" ? null : head[0] == "unit" ? Unit(head[1], head.Length > 2 ? head[2] : head[1]) : new GameObject(head[1]);
                        if (current != null) p.ByName[head[1]] = current;
                    }
                    else if (words[0] == "component") foreach (var t in words.Skip(1)) current.AddComponent(TypeNamed(t));
                    else if (words[0] == "child") Child(current, words[1], words.Skip(2));
                    else if (words[0] == "roster" || words[0] == "boss") p.rosters.Add((words[0], current.name + " " + string.Join(" ", words.Skip(1))));
                    else p.assignments.Add((current, line));
                }
                // Template assignments run once every section exists, in file order; [scene] ones
                // are kept for AssignScene.
                foreach (var (root, line) in p.assignments) if (root != null) p.Assign(root, line);
                // Defaults comes after the assignments and fills only null fields, so values the
                // file set are kept.
                foreach (var go in p.ByName.Values) Defaults(go);
            }
            finally { EngineLoop.MakingPrefabs = false; }
            return p;
        }

        /// <summary>
        /// Cuts at the first space followed by //, so a = 3 // speed becomes a = 3.
        /// </summary>
        static string StripComment(string s) { int i = s.IndexOf(" //", StringComparison.Ordinal); return i < 0 ? s : s.Substring(0, i); }

        /// <summary>The common unit recipe: Enemy, EnemyBUFF, EnemyAttack, EnemyMove and the script on the root,
        /// a <c>spine</c> child with Animator and renderer, and an HPBar.</summary>
        static GameObject Unit(string name, string script)
        {
            var go = new GameObject(name);
            // Enemy is added first so that EnemyAttack and, further down, the HPBar can be handed
            // it.
            var enemy = go.AddComponent<Enemy>();
            go.AddComponent<EnemyBUFF>();
            go.AddComponent<EnemyAttack>().enemy = enemy;
            go.AddComponent<EnemyMove>();
            go.AddComponent(TypeNamed(script));
            enemy.spine = Child(go, "spine", new[] { "Animator", "Renderer" });
            enemy.Icon = new Sprite(name);
            // Child creates each path segment only once, so the later HPBar/... paths reuse the
            // HPBar object made here.
            var bar = Child(go, "HPBar", new[] { "HPBar" }).GetComponent<HPBar>();
            bar.enemy = enemy;
            bar.BlueBar = Child(go, "HPBar/BlueBar", new string[0]);
            bar.RedBar = Child(go, "HPBar/RedBar", new string[0]);
            bar.bluefirst = Child(go, "HPBar/BlueBar/first", new[] { "Image" }).GetComponent<UnityEngine.UI.Image>();
            bar.bluesecond = Child(go, "HPBar/BlueBar/second", new[] { "Image" }).GetComponent<UnityEngine.UI.Image>();
            bar.redfirst = Child(go, "HPBar/RedBar/first", new[] { "Image" }).GetComponent<UnityEngine.UI.Image>();
            bar.redsecond = Child(go, "HPBar/RedBar/second", new[] { "Image" }).GetComponent<UnityEngine.UI.Image>();
            return go;
        }

        static GameObject Child(GameObject root, string path, IEnumerable<string> words)
        {
            // The same walk as Game.UI, but with plain objects. Words apply in order to the last
            // object only: off deactivates it, and any other word adds the component of that type
            // name, throwing on an unknown name.
            var t = root.transform;
            foreach (var part in path.Split('/'))
            {
                var next = t.Find(part);
                if (next == null) { next = new GameObject(part).transform; next.SetParent(t, false); }
                t = next;
            }
            foreach (var w in words)
                if (w == "off") t.gameObject.SetActive(false);
                else t.gameObject.AddComponent(TypeNamed(w));
            return t.gameObject;
        }

        void Assign(GameObject root, string line)
        {
            // For a/b:T.f = 0.5, the text before the colon is the child path, T lies between the
            // colon and the last dot, and f follows it. Without a colon, colon is -1 and the type
            // name starts at index 0.
            int eq = line.IndexOf('=');
            if (eq < 0) throw new InvalidDataException("cannot read: " + line);
            string left = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
            int colon = left.IndexOf(':'), dot = left.LastIndexOf('.');
            string typeName = left.Substring(colon + 1, dot - colon - 1), fieldName = left.Substring(dot + 1);
            object target;
            // A [scene] line targets the first scene object that has the component, found through
            // Game.Find.
            if (root == null) target = Game.Find(TypeNamed(typeName)) ?? throw new InvalidDataException("no scene object in " + line);
            else
            {
                var holder = colon < 0 ? root : root.transform.Find(left.Substring(0, colon))?.gameObject ?? throw new InvalidDataException("no child in " + line);
                target = holder.GetComponent(TypeNamed(typeName)) ?? throw new InvalidDataException("no component in " + line);
            }
            // Public or private instance fields can be set. Properties and static fields aren't
            // found, and the line throws.
            var field = target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new InvalidDataException("no field in " + line);
            field.SetValue(target, Value(root, value, field.FieldType));
        }

        object Value(GameObject root, string v, Type type)
        {
            // The word null gives null for any field type.
            if (v == "null") return null;
            if (typeof(IList).IsAssignableFrom(type))
            {
                var et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                // Items are split on commas and each is converted with the element type: [1, 2]
                // for an int list gives 1 and 2, and [] gives an empty list. Since every comma
                // splits, an item can't itself be a list.
                var items = v.Trim('[', ']').Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(x => Value(root, x, et)).ToList();
                if (type.IsArray) { var a = Array.CreateInstance(et, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }
                var l = (IList)Activator.CreateInstance(type);
                foreach (var i in items) l.Add(i);
                return l;
            }
            if (v.StartsWith("@") || v.StartsWith("#"))
            {
                // @Name looks up a template, # is the section's root, and #path is a child under
                // it. When the field wants a component, that object's component of the field's
                // type is returned, and a missing one throws.
                var go = v.StartsWith("@") ? (ByName.TryGetValue(v.Substring(1), out var p) ? p : throw new InvalidDataException("no prefab " + v))
                    : v == "#" ? root : root.transform.Find(v.Substring(1))?.gameObject ?? throw new InvalidDataException("no child " + v);
                return type == typeof(GameObject) ? go : (object)go.GetComponent(type) ?? throw new InvalidDataException($"no {type.Name} on {v}");
            }
            if (type == typeof(AudioClip)) return new AudioClip(v);
            if (type == typeof(Sprite)) return new Sprite(v);
            if (type == typeof(Material)) return new Material { name = v };
            // A layer mask is read as its integer bit value, for example 2048 for layer 11 alone.
            if (type == typeof(LayerMask)) return (LayerMask)int.Parse(v);
            // Three numbers with exactly one space between them, such as 7 0.5 2.5.
            if (type == typeof(Vector3)) { var n = v.Split(' ').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray(); return new Vector3(n[0], n[1], n[2]); }
            // Enum names must match the case exactly.
            if (type.IsEnum) return Enum.Parse(type, v);
            if (type == typeof(string)) return v;
            // Everything else, numbers and bools, goes through ChangeType with the invariant
            // culture, so decimals use a dot.
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        /// <summary>What a prefab's inspector never leaves empty here: an AudioSource for each AudioSource field
        /// and a blank clip for each clip field.</summary>
        static void Defaults(GameObject go)
        {
            // Covers inactive children too. A field is filled only when it is null and either
            // public or marked SerializeField. Each AudioSource field gets its own new AudioSource
            // on that component's object.
            foreach (var c in go.GetComponentsInChildren<MonoBehaviour>(true))
                foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    if (f.FieldType == typeof(AudioSource)) f.SetValue(c, c.gameObject.AddComponent<AudioSource>());
                    else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
                }
        }

        /// <summary>Puts the roster and boss lines into EnemyManager's lists.</summary>
        public void FillRoster(EnemyManager manager)
        {
            // Each stored line holds the template name and four numbers. Foo 2 4 10 0.5 gives
            // template Foo with minnum 2, maxnum 4, quanzhong 10 and fujia 0.5. Boss lines go to
            // BOSSenemynumbers and the others to enemyNumbers, in file order.
            foreach (var (list, line) in rosters)
            {
                var w = line.Split(' ');
                var entry = new EnemyNumber { enemy = ByName[w[0]], minnum = int.Parse(w[1]), maxnum = int.Parse(w[2]), quanzhong = float.Parse(w[3], CultureInfo.InvariantCulture), fujia = float.Parse(w[4], CultureInfo.InvariantCulture) };
                (list == "boss" ? manager.BOSSenemynumbers : manager.enemyNumbers).Add(entry);
            }
        }

        /// <summary>The [scene] lines, once the scene's objects exist.</summary>
        public void AssignScene()
        {
            // Runs the [scene] lines in file order; each throws if no scene object has the named
            // component.
            foreach (var (root, line) in assignments) if (root == null) Assign(null, line);
        }
    }
}
