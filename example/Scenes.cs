// The scenes, built as objects with the values Unity's inspector would give them (no engine scene files
// are written). Sprites and clips are blank placeholders that carry only a name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static class Scenes
    {
        /// <summary>
        /// Static, so each placeholder stays the same object when a scene is built again. The key
        /// holds the type name, so a Sprite and an AudioClip with one name stay apart.
        /// </summary>
        private static readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

        /// <summary>Builds the named scene's objects; a name it does not know gives an empty scene.</summary>
        public static void Build(string scene)
        {
            Console.WriteLine("scene " + scene);
            switch (scene)
            {
                case "SvetZunajFinal":
                    Make("BooleanController", typeof(BooleanController));
                    Make("SoundController", typeof(SoundController));
                    GameObject player = Player();
                    // The player is made first so that the camera's player field can point at it.
                    GameObject kamera = Make("Main Camera", typeof(CameraController), typeof(Camera));
                    kamera.GetComponent<CameraController>().player = player;
                    // Size 1 is the resting zoom. The walking test expects 3 while RightControl is
                    // held and 1 again after release.
                    kamera.GetComponent<Camera>().orthographicSize = 1;
                    Make("TimerPrikaz", typeof(Text), typeof(TimerPosition));
                    Make("HisaZunaj", typeof(HisaZunaj), typeof(BoxCollider2D));
                    Make("VrataHisa", typeof(BoxCollider2D));
                    Make("BarakaZunaj", typeof(BarakaZunaj), typeof(BoxCollider2D));
                    Make("VrataBaraka", typeof(BoxCollider2D));
                    GameObject vodaBlok = Make("VodaBlok", typeof(BoxCollider2D));
                    var drevo = Make("Drevo", typeof(DrevoPokrajina), typeof(Drevo), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D)).GetComponent<DrevoPokrajina>();
                    // The collider is built like any object and handed to Engine.Prefab. Once the
                    // tree is cut, a clone named DrevoCollider(Clone) appears.
                    drevo.drevoColliderPrefab = Engine.Prefab(Make("DrevoCollider", typeof(BoxCollider2D)));
                    // The tree test expects this block to be gone once the tree is cut.
                    drevo.vodaBlok = vodaBlok;
                    Make("ListekZgoraj", typeof(Listki), typeof(AudioSource), typeof(BoxCollider2D));
                    Make("Vticnica", typeof(Vticnica), typeof(SpriteRenderer), typeof(BoxCollider2D));
                    Make("PodlagaStikal", typeof(PodlagaStikal), typeof(PodlagaStikala), typeof(SpriteRenderer), typeof(BoxCollider2D));
                    GameObject tuneli = Make("Tuneli", typeof(Tuneli));
                    for (int i = 1; i <= 7; i++)
                    {
                        // Tunnels 2 and 7 are open, and their triggers lead into the tunnel scenes.
                        bool odprt = i == 2 || i == 7;
                        GameObject tunel = Child(tuneli, "Tunel" + i, odprt ? new[] { typeof(SpriteRenderer), typeof(BoxCollider2D) } : new[] { typeof(SpriteRenderer) });
                        // Make has already given the renderer a sprite named after the object,
                        // such as Tunel3. This replaces it with the unlit open or closed one.
                        tunel.GetComponent<SpriteRenderer>().sprite = Asset<Sprite>(odprt ? "tunelOdprtVgasnjen" : "tunelZaprtVgasnjen");
                    }
                    break;
                case "MainRoom":
                    Player();
                    Make("Vrata", typeof(Vrata), typeof(AudioSource), typeof(BoxCollider2D));
                    Make("Sef", typeof(Sef), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D));
                    Make("KljucSpawner", typeof(KljucSpawner)).GetComponent<KljucSpawner>().kljucPrefab =
                        Engine.Prefab(Make("Kljuc", typeof(Kljuc), typeof(SpriteRenderer), typeof(BoxCollider2D)));
                    Make("Slika", typeof(SlikaObrni), typeof(BoxCollider2D));
                    Make("Tablica", typeof(TablicaVzemi), typeof(BoxCollider2D));
                    Make("ListPIN", typeof(ListPIN), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D));
                    Make("Predal", typeof(PredalZaKeye), typeof(SpriteRenderer), typeof(BoxCollider2D));
                    Make("LuckeGrid", typeof(LuckeGrid));
                    break;
                case "Baraka":
                    Player();
                    Make("Vrata", typeof(Vrata), typeof(AudioSource), typeof(BoxCollider2D));
                    Make("Chest", typeof(Chest), typeof(SpriteRenderer), typeof(BoxCollider2D));
                    Make("SekiraSpawner", typeof(SekiraSpawner)).GetComponent<SekiraSpawner>().sekiraPrefab =
                        Engine.Prefab(Make("Sekira", typeof(Sekira), typeof(SekiraChest), typeof(SpriteRenderer), typeof(BoxCollider2D)));
                    break;
                case "Kljucavnica":
                    Make("Kvadratki");
                    Make("PremikajFocusKljucavnica", typeof(PremikajFocusKljucavnica));
                    GameObject stevilo = Make("SteviloZaUgotovit", typeof(Text));
                    var kljucavnica = Make("KljucavnicaController", typeof(KljucavnicaController), typeof(AudioSource)).GetComponent<KljucavnicaController>();
                    kljucavnica.kvadratekTextPrefab = Engine.Prefab(Make("Kvadratek", typeof(InputField)));
                    // The number text is made before the controller so that this field can be set.
                    kljucavnica.steviloZaUgotovit = stevilo;
                    break;
                case "OdkleniPredal":
                    GameObject stevilke = Make("Stevilke");
                    for (int i = 1; i <= 4; i++)
                        Child(stevilke, "Stevilka" + i, typeof(Text));
                    GameObject lucke = Make("LuckeKvadratki");
                    // The hatch test reads these as a 4 by 4 grid, with LuckaN where N = 4 * row +
                    // column + 1. So row 1, column 2 is Lucka7. Each starts with the closed
                    // sprite, not one named after itself.
                    for (int i = 1; i <= 16; i++)
                        Child(lucke, "Lucka" + i, typeof(LuckeController), typeof(SpriteRenderer), typeof(BoxCollider2D)).GetComponent<SpriteRenderer>().sprite = Asset<Sprite>("luckaZaprta");
                    Make("SoundLucka", typeof(AudioSource));
                    Make("SoundPredal", typeof(AudioSource));
                    break;
                case "Stikala":
                    GameObject stikala = Make("Stikala", typeof(StikalaParent));
                    Child(stikala, "Stikalo1", typeof(Stikalo1), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D));
                    Child(stikala, "Stikalo2", typeof(Stikalo2), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D));
                    Child(stikala, "Stikalo3", typeof(Stikalo3), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D));
                    Nazaj("SvetZunajFinal");
                    break;
                case "ListSestevanje":
                    Make("Stevilo1", typeof(Text));
                    Make("Stevilo2", typeof(Text));
                    // K0 to K4 give five bits, enough for the sum of two 4-bit numbers: 15 + 15 =
                    // 30 is 11110.
                    for (int i = 0; i <= 4; i++)
                        Make("K" + i, typeof(InputField));
                    Make("PINController", typeof(PINController));
                    Nazaj("MainRoom");
                    break;
                case "TablicaPin":
                    // PinKoda becomes the field's text component, so the typed PIN shows in it.
                    Make("PinVnos", typeof(InputField), typeof(InputFieldSelect)).GetComponent<InputField>().textComponent =
                        Make("PinKoda", typeof(Text)).GetComponent<Text>();
                    Make("PotrdiPin", typeof(LevelManagerPIN), typeof(AudioSource), typeof(BoxCollider2D));
                    Nazaj("MainRoom");
                    break;
                case "TablicaMenu":
                    var igrica = Make("Igrica", typeof(LevelManagerSound), typeof(AudioSource), typeof(Button));
                    igrica.GetComponent<Button>().onClick.AddListener(() => igrica.GetComponent<LevelManagerSound>().LoadLevel("Igrica"));
                    Nazaj("MainRoom");
                    break;
                case "Igrica":
                    Make("GameController", typeof(GameController));
                    Make("PremikajFocus", typeof(PremikajFocus));
                    Make("Naloga", typeof(Text));
                    for (int i = 0; i <= 3; i++)
                        Make("K" + i, typeof(InputField));
                    // The name is joined left to right as strings, so i = 1, j = 2 gives K12, not
                    // K3. These sixteen fields never clash with K0 to K3.
                    for (int i = 0; i <= 3; i++)
                        for (int j = 0; j <= 3; j++)
                            Make("K" + i + j, typeof(InputField));
                    Make("PretvoriVDesetiskiRezultat", typeof(InputField));
                    Make("PretvoriVDvojiskiRezultat", typeof(InputField));
                    Nazaj("MainRoom");
                    break;
                case "TablicaGesloSef":
                    Make("GesloSefa", typeof(Text), typeof(GenerateSefGeslo));
                    Nazaj("MainRoom");
                    break;
                case "SefGeslo":
                    Make("Geslo", typeof(Text));
                    Make("GesloSefTipkeController", typeof(GesloSefTipkeController));
                    GameObject tipke = Make("Tipke");
                    for (int i = 0; i <= 9; i++)
                        Child(tipke, "Tipka" + i, typeof(TipkaSef), typeof(AudioSource), typeof(BoxCollider2D));
                    // Delete and confirm carry the same script and differ only by object name.
                    Make("GesloSefZbrisi", typeof(GesloSefController), typeof(AudioSource), typeof(BoxCollider2D));
                    Make("GesloSefPotrdi", typeof(GesloSefController), typeof(AudioSource), typeof(BoxCollider2D));
                    var odkleni = Make("Odkleni", typeof(LevelManagerSef), typeof(Button));
                    odkleni.GetComponent<Button>().onClick.AddListener(() => odkleni.GetComponent<LevelManagerSef>().LoadLevel("MainRoom"));
                    Nazaj("MainRoom");
                    break;
                case "Tunel1":
                    Player();
                    Make("Exit1", typeof(BoxCollider2D));
                    Make("ListekSpodaj", typeof(Listki), typeof(AudioSource), typeof(BoxCollider2D));
                    break;
                case "Tunel2":
                    Player();
                    Make("Exit2", typeof(BoxCollider2D));
                    Make("Izhod", typeof(LoadWinScene), typeof(BoxCollider2D));
                    break;
            }
        }

        // The Player with its ground, as every walkable scene has them.
        private static GameObject Player()
        {
            GameObject player = Make("Player", typeof(PlayerController), typeof(Rigidbody2D), typeof(Animator), typeof(AudioSource), typeof(BoxCollider2D));
            player.GetComponent<PlayerController>().moveSpeed = 2;
            // This is the vertical velocity of 300 that the jump test expects.
            player.GetComponent<PlayerController>().jumpPower = 300;
            // The jump test only gets a jump after landing on the object tagged Tla.
            Make("Tla", typeof(BoxCollider2D)).tag = "Tla";
            return player;
        }

        // A back button: its click plays the sound and loads the scene, as the inspector wires it.
        private static void Nazaj(string scene)
        {
            GameObject nazaj = Make("Nazaj", typeof(LevelManager), typeof(ButtonSound), typeof(AudioSource), typeof(Button));
            // Listeners run in the order they were added, so the sound starts before the load is
            // asked for. The closure keeps the scene name given here.
            nazaj.GetComponent<Button>().onClick.AddListener(nazaj.GetComponent<ButtonSound>().IgrajZvok);
            nazaj.GetComponent<Button>().onClick.AddListener(() => nazaj.GetComponent<LevelManager>().LoadLevel(scene));
        }

        private static GameObject Child(GameObject parent, string name, params Type[] parts)
        {
            GameObject child = Make(name, parts);
            child.transform.SetParent(parent.transform);
            return child;
        }

        // An object with its components; each empty Sprite or AudioClip field gets the placeholder named
        // after the field, and a renderer or audio source the one named after the object.
        private static GameObject Make(string name, params Type[] parts)
        {
            var go = new GameObject(name);
            foreach (Type part in parts)
            {
                Component component = go.AddComponent(part);
                foreach (FieldInfo field in part.GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Only public instance fields are filled, and only while still null, so a
                    // value set by the script's own initializer is kept. GetValue returns object,
                    // so this is a plain reference check, not Unity's overloaded ==.
                    if (field.GetValue(component) == null && (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip)))
                        field.SetValue(component, field.FieldType == typeof(Sprite) ? Asset<Sprite>(field.Name) : Asset<AudioClip>(field.Name));
                }
                // Renderer and source take the object's name, so Drevo starts with a sprite and a
                // clip both named Drevo.
                if (component is SpriteRenderer renderer)
                    renderer.sprite = Asset<Sprite>(name);
                if (component is AudioSource source)
                    source.clip = Asset<AudioClip>(name);
            }
            return go;
        }

        // One placeholder for each name, so that scripts comparing sprites see the same one.
        private static T Asset<T>(string name) where T : UnityEngine.Object, new()
        {
            // For example Sprite:luckaZaprta. The same key always gives the same instance, so
            // scripts that compare sprites by reference see a match.
            string key = typeof(T).Name + ":" + name;
            if (!assets.TryGetValue(key, out UnityEngine.Object asset))
                assets[key] = asset = new T { name = name };
            return (T)asset;
        }
    }
}
