/*
 * Plays each job of the game from the fresh start that Play's constructor makes. Each test drives
 * the game with Host command strings through Run ("click", "enter", "land", "press", "hold",
 * "type", "wait" in seconds) or with direct Engine key and frame calls. It then asserts scene
 * names, sprite and text contents and the flags of the BooleanController that State finds. To
 * reach a later room, a test often loads it with Host.Load and sets a State flag by hand in place
 * of the puzzle that would set it. Paired waits check both sides of a delay.
 */
using Example;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, played through the scenes the game uses.</summary>
public class JobTests : Play
{
    [Fact]
    public void GameStateAndCountdown()
    {
        // The same text is read again after the trip to MainRoom and back with 0.4 s waited, and
        // it must still show this second.
        Assert.Equal("Preostali čas: 29m:59s", TextOf("TimerPrikaz"));
        int geslo = State.gesloSefa;
        State.imaKljuc = true;
        // Back outdoors the scene's second BooleanController destroys itself; the first keeps its values.
        Run("click HisaZunaj", "click Vrata", "wait 0.4");
        Assert.Equal("SvetZunajFinal", Scene);
        // CountOf counts objects by name over the engine's whole list, so 1 means a single
        // BooleanController is left after the second load.
        Assert.Equal(1, CountOf("BooleanController"));
        Assert.True(State.imaKljuc);
        Assert.Equal(geslo, State.gesloSefa);
        Assert.Equal("Preostali čas: 29m:59s", TextOf("TimerPrikaz"));
        // The countdown goes on in any scene and ends the game there.
        Run("click HisaZunaj", "wait 1790");
        Assert.Equal("MainRoom", Scene);
        // The waits so far total 0.4 + 1790 = 1790.4 s, just under the 30 minutes the 29m:59s
        // reading started from, so MainRoom is still shown. Another 20 s reaches 1810.4 s, and by
        // then the game must have moved to PadelPlaz.
        Run("wait 20");
        Assert.Equal("PadelPlaz", Scene);
    }

    [Fact]
    public void WalkingJumpingCamera()
    {
        // Holding RightArrow for 1 s must leave the player at x = 5, compared to three decimal
        // places, with the Animator's State integer at 1.
        Run("hold RightArrow 1");
        Transform player = GameObject.Find("Player").transform;
        Assert.Equal(5, player.position.x, 3);
        Assert.Equal(1, Part<Animator>("Player").GetInteger("State"));
        // KeyDown followed by a single Frame reads State on the very frame LeftArrow goes down. It
        // must be 4 there, and 3 once the key is up and 0.1 s has passed.
        Engine.KeyDown(KeyCode.LeftArrow);
        Engine.Frame();
        Assert.Equal(4, Part<Animator>("Player").GetInteger("State"));
        Engine.KeyUp(KeyCode.LeftArrow);
        Run("wait 0.1");
        Assert.Equal(3, Part<Animator>("Player").GetInteger("State"));
        Assert.Equal(player.position.x, GameObject.Find("Main Camera").transform.position.x);
        Assert.Equal(-10, GameObject.Find("Main Camera").transform.position.z);

        // Space before any landing must give no upward velocity. After 'land Tla', two presses
        // must leave exactly 300, so the press made in the air adds nothing.
        Run("press Space");
        Assert.Equal(0, Part<Rigidbody2D>("Player").velocity.y);
        Run("land Tla", "press Space", "press Space");
        Assert.Equal(300, Part<Rigidbody2D>("Player").velocity.y);

        // Holding RightControl sets the orthographic size to 3, and it returns to 1 within 0.1 s
        // of the key going up.
        Engine.KeyDown(KeyCode.RightControl);
        Engine.Frame();
        Assert.Equal(3, Part<Camera>("Main Camera").orthographicSize);
        Engine.KeyUp(KeyCode.RightControl);
        Run("wait 0.1");
        Assert.Equal(1, Part<Camera>("Main Camera").orthographicSize);

        // The x taken before entering the house must be where the player stands after coming back
        // out.
        float x = player.position.x;
        Run("click HisaZunaj", "click Vrata", "wait 0.4");
        Assert.Equal(x, GameObject.Find("Player").transform.position.x);
    }

    [Fact]
    public void DoorsAndTunnelsByUp()
    {
        // 'enter' puts the player in a trigger without walking. UpArrow there must play the clip
        // named vrata at once, while MainRoom is checked only after 0.2 s.
        Run("enter VrataHisa", "press UpArrow");
        Assert.Equal("vrata", Part<AudioSource>("Player").clip.name);
        Run("wait 0.2");
        Assert.Equal("MainRoom", Scene);

        Host.Load("SvetZunajFinal");
        // Without the key, the barrack door keeps the scene and plays doorClosed. Once imaKljuc is
        // set, another UpArrow in the same trigger enters Baraka.
        Run("enter VrataBaraka", "press UpArrow");
        Assert.Equal("SvetZunajFinal", Scene);
        Assert.True(Part<AudioSource>("Player").isPlaying);
        Assert.Equal("doorClosed", Part<AudioSource>("Player").clip.name);
        State.imaKljuc = true;
        Run("press UpArrow");
        Assert.Equal("Baraka", Scene);

        Host.Load("SvetZunajFinal");
        Run("enter Tunel2", "press UpArrow");
        Assert.Equal("SvetZunajFinal", Scene);
        // Tunel2 does not open before vpaljenaJama is 2, and the second UpArrow needs no new enter
        // because the player is still in the trigger. Object and scene numbers differ: Tunel2
        // leads to scene Tunel1, and with 7, Tunel7 leads to scene Tunel2.
        State.vpaljenaJama = 2;
        Run("press UpArrow");
        Assert.Equal("Tunel1", Scene);
        Run("enter Exit1", "press UpArrow");
        Assert.Equal("SvetZunajFinal", Scene);
        State.vpaljenaJama = 7;
        Run("enter Tunel7", "press UpArrow");
        Assert.Equal("Tunel2", Scene);
        Run("enter Exit2", "press UpArrow");
        Assert.Equal("SvetZunajFinal", Scene);
    }

    [Fact]
    public void ClickableWaysBetweenScenes()
    {
        Run("click BarakaZunaj");
        Assert.Equal("SvetZunajFinal", Scene);
        Run("click HisaZunaj");
        Assert.Equal("MainRoom", Scene);
        // The house door leaves MainRoom between 0.2 s and 0.3 s after the click: the scene is
        // still there after the first wait and gone after the second.
        Run("click Vrata", "wait 0.2");
        Assert.Equal("MainRoom", Scene);
        Run("wait 0.1");
        Assert.Equal("SvetZunajFinal", Scene);
        State.imaKljuc = true;
        Run("click BarakaZunaj");
        Assert.Equal("Baraka", Scene);

        Host.Load("TablicaMenu");
        // Nazaj must first sound its own AudioSource, and only after 0.1 s leave TablicaMenu for
        // MainRoom.
        Run("click Nazaj");
        Assert.True(Part<AudioSource>("Nazaj").isPlaying);
        Assert.Equal("TablicaMenu", Scene);
        Run("wait 0.1");
        Assert.Equal("MainRoom", Scene);

        Host.Load("TablicaMenu");
        Run("click Igrica");
        Assert.Equal("Igrica", Scene);

        Host.Load("Tunel2");
        Run("enter Izhod");
        Assert.Equal("WinScreen", Scene);
    }

    [Fact]
    public void ChestLock()
    {
        Host.Load("Baraka");
        Run("click Chest");
        Assert.Equal("Kljucavnica", Scene);
        // The shown number lies from 8 to 15, so it always takes four bits with the top one set.
        // TypeBits writes the lowest bit first into K0 and moves on with LeftArrow. For 11 (1011),
        // it puts 1 in K0, 1 in K1, 0 in K2 and 1 in K3, where the focus ends, while the fifth
        // field, K4, stays empty.
        int stevilo = int.Parse(TextOf("SteviloZaUgotovit"));
        Assert.InRange(stevilo, 8, 15);
        Assert.True(Focused("K0"));
        TypeBits(stevilo, 4);
        Assert.True(Focused("K3"));
        Run("press Return", "wait 0.2");
        Assert.Equal("Baraka", Scene);
        Assert.True(State.chestIsOpen);
        Assert.Equal("chestOpen", SpriteOf("Chest"));
        Assert.Equal(0.4f, GameObject.Find("Chest").transform.position.y, 3);
        // GetComponent gives null once the BoxCollider2D is gone, and without it the next click on
        // the chest no longer opens the lock.
        Assert.Null(Part<BoxCollider2D>("Chest"));
        Run("click Chest");
        Assert.Equal("Baraka", Scene);
    }

    [Fact]
    public void Axe()
    {
        Host.Load("Baraka");
        // Before the chest is open, no axe clone exists. Setting chestIsOpen while Baraka is
        // loaded must make a visible one appear within 0.1 s, without a reload.
        Run("wait 0.1");
        Assert.False(Exists("Sekira(Clone)"));
        State.chestIsOpen = true;
        Run("wait 0.1");
        Assert.True(Part<SpriteRenderer>("Sekira(Clone)").enabled);
        Run("click Sekira(Clone)");
        Assert.True(State.imaSekiro);
        Assert.False(Exists("Sekira(Clone)"));
        Host.Load("Baraka");
        Run("wait 0.1");
        Assert.False(Exists("Sekira(Clone)"));
    }

    [Fact]
    public void Tree()
    {
        Run("click Drevo", "wait 0.3");
        Assert.Equal("Drevo", SpriteOf("Drevo"));
        Assert.True(Exists("VodaBlok"));

        State.imaSekiro = true;
        // With the axe, the click first plays the clip named Drevo. After 0.2 s the clip is the
        // one named drevo and playing, the sprite is drevoUsuto, a DrevoCollider clone exists and
        // VodaBlok is gone.
        Run("click Drevo");
        Assert.Equal("Drevo", Part<AudioSource>("Drevo").clip.name);
        Run("wait 0.2");
        Assert.Equal("drevoUsuto", SpriteOf("Drevo"));
        Assert.Equal("drevo", Part<AudioSource>("Drevo").clip.name);
        Assert.True(Part<AudioSource>("Drevo").isPlaying);
        Assert.True(Exists("DrevoCollider(Clone)"));
        Assert.False(Exists("VodaBlok"));
    }

    [Fact]
    public void PinSheet()
    {
        Run("enter ListekZgoraj");
        Assert.True(State.imaListekZgoraj);
        Assert.False(Exists("ListekZgoraj"));
        Host.Load("SvetZunajFinal");
        Assert.False(Exists("ListekZgoraj"));

        Host.Load("MainRoom");
        Assert.Equal("listStrgan", SpriteOf("ListPIN"));
        // Each click moves the sheet's sprite one step. It goes from listStrgan to
        // listStrganSpodaj after the upper piece, and that step is kept across a reload. It then
        // goes to listCel after the lower piece, and one more click opens ListSestevanje.
        Run("click ListPIN");
        Assert.Equal("listStrganSpodaj", SpriteOf("ListPIN"));
        Host.Load("Tunel1");
        Run("enter ListekSpodaj");
        Assert.True(State.imaListekSpodaj);
        Host.Load("MainRoom");
        Assert.Equal("listStrganSpodaj", SpriteOf("ListPIN"));
        Run("click ListPIN");
        Assert.Equal("listCel", SpriteOf("ListPIN"));
        Run("click ListPIN");
        Assert.Equal("ListSestevanje", Scene);
    }

    [Fact]
    public void PinSum()
    {
        Host.Load("ListSestevanje");
        Assert.Equal(State.bNumer1PIN, TextOf("Stevilo1"));
        Assert.Equal(State.bNumer2PIN, TextOf("Stevilo2"));
        // The shown numbers are the bNumer1PIN and bNumer2PIN strings in binary. With 0101 and
        // 0011 the sum is 5 + 3 = 8, which is typed as 01000 over K0 to K4, so the focus ends on
        // K4.
        int vsota = System.Convert.ToInt32(TextOf("Stevilo1"), 2) + System.Convert.ToInt32(TextOf("Stevilo2"), 2);
        TypeBits(vsota, 5);
        Assert.True(Focused("K4"));
        Run("press Return");
        Assert.Equal("MainRoom", Scene);
        Assert.Equal(vsota, State.PIN);
        // Two shown numbers 0000 sum to 0, which an empty entry must not pass for.
        State.bNumer1PIN = State.bNumer2PIN = "0000";
        Host.Load("ListSestevanje");
        Run("press Return");
        Assert.Equal("ListSestevanje", Scene);
    }

    [Fact]
    public void TabletPin()
    {
        Host.Load("MainRoom");
        Run("click Tablica");
        Assert.Equal("TablicaPin", Scene);
        // 'type' sends the PIN's binary digits with no padding. After 0.5 s, PinVnos must have the
        // focus and PinKoda must show those digits.
        Run("type " + System.Convert.ToString(State.PIN, 2), "wait 0.5");
        Assert.True(Focused("PinVnos"));
        Assert.Equal(System.Convert.ToString(State.PIN, 2), TextOf("PinKoda"));
        Run("click PotrdiPin", "wait 0.2");
        Assert.Equal("TablicaMenu", Scene);

        // Once jeResilIgrico is set, the same tablet click opens TablicaGesloSef instead of the
        // PIN screen.
        State.jeResilIgrico = true;
        Host.Load("MainRoom");
        Run("click Tablica");
        Assert.Equal("TablicaGesloSef", Scene);
    }

    [Fact]
    public void MiniGame()
    {
        Host.Load("Igrica");
        // kajDelamo steps through three modes, and each right answer lowers potrebneTocke by 100,
        // to 200 and then 100. In mode 0 the task is binary and the answer decimal, so 101 is
        // answered 5. In mode 1 it is the other way, so 6 is answered 110. Tab moves the focus to
        // the answer field first.
        Assert.Equal(0, Part<GameController>("GameController").kajDelamo);
        Run("press Tab", "type " + System.Convert.ToInt32(TextOf("Naloga"), 2), "press Return");
        Assert.Equal("Igrica", Scene);
        Assert.Equal(200, State.potrebneTocke);

        Assert.Equal(1, Part<GameController>("GameController").kajDelamo);
        Run("press Tab", "type " + System.Convert.ToString(int.Parse(TextOf("Naloga")), 2), "press Return");
        Assert.Equal(100, State.potrebneTocke);

        Assert.Equal(2, Part<GameController>("GameController").kajDelamo);
        // Mode 2 shows two binary numbers joined by " + ", and their sum goes into four bits, as
        // 0101 + 0011 = 1000. The last Return returns to MainRoom, sets jeResilIgrico and leaves
        // kateraIgra at 0.
        string[] stevili = TextOf("Naloga").Split(" + ");
        TypeBits(System.Convert.ToInt32(stevili[0], 2) + System.Convert.ToInt32(stevili[1], 2), 4);
        Assert.False(State.jeResilIgrico);
        Run("press Return");
        Assert.Equal("MainRoom", Scene);
        Assert.True(State.jeResilIgrico);
        Assert.Equal(0, State.kateraIgra);
    }

    [Fact]
    public void SafeCodeOnTablet()
    {
        Host.Load("TablicaGesloSef");
        Assert.Equal(State.gesloSefa.ToString(), TextOf("GesloSefa"));
    }

    [Fact]
    public void SafeKeypad()
    {
        Host.Load("SefGeslo");
        Run("click Tipka1", "click Tipka0");
        Assert.Equal("10", TextOf("Geslo"));
        Run("click GesloSefZbrisi");
        Assert.Equal("", TextOf("Geslo"));
        foreach (char stevka in State.gesloSefa.ToString())
            Run("click Tipka" + stevka);
        Assert.Equal(State.gesloSefa.ToString(), TextOf("Geslo"));
        Run("click GesloSefPotrdi");
        Assert.Equal("MainRoom", Scene);
        Assert.True(State.sefOdklenjen);
    }

    [Fact]
    public void SafeAndKey()
    {
        Host.Load("MainRoom");
        Run("click Sef");
        Assert.Equal("SefGeslo", Scene);

        State.sefOdklenjen = true;
        Host.Load("MainRoom");
        Assert.False(Exists("Kljuc(Clone)"));
        // Once the safe is unlocked, two clicks must leave it open, with the sefOdprt sprite, a y
        // scale of 1.22 and sefOdprt set. The key clone is then picked up by a click and does not
        // come back after a reload.
        Run("click Sef", "click Sef");
        Assert.Equal("sefOdprt", SpriteOf("Sef"));
        Assert.Equal(1.22f, GameObject.Find("Sef").transform.localScale.y, 3);
        Assert.True(State.sefOdprt);
        Run("click Kljuc(Clone)");
        Assert.True(State.imaKljuc);
        Assert.False(Exists("Kljuc(Clone)"));
        Host.Load("MainRoom");
        Run("wait 0.1");
        Assert.Equal("sefOdprt", SpriteOf("Sef"));
        Assert.False(Exists("Kljuc(Clone)"));
    }

    [Fact]
    public void Picture()
    {
        Host.Load("MainRoom");
        // One click turns the picture to 45 degrees about z, and a reload keeps that angle. A
        // second click turns it back to 0, with slikaPremaknjena false.
        Run("click Slika");
        Assert.Equal(45, GameObject.Find("Slika").transform.rotation.eulerAngles.z);
        Host.Load("MainRoom");
        Assert.Equal(45, GameObject.Find("Slika").transform.rotation.eulerAngles.z);
        Run("click Slika");
        Assert.Equal(0, GameObject.Find("Slika").transform.rotation.eulerAngles.z);
        Assert.False(State.slikaPremaknjena);
    }

    [Fact]
    public void HatchGrid()
    {
        Host.Load("OdkleniPredal");
        int[] stevilke = { State.stevilkaDesno1, State.stevilkaDesno2, State.stevilkaDesno3, State.stevilkaDesno4 };
        for (int vrstica = 0; vrstica < 4; vrstica++)
            Assert.Equal(stevilke[vrstica].ToString(), TextOf("Stevilka" + (vrstica + 1)));
        Run("click Lucka1");
        Assert.Equal("luckaOdprta", SpriteOf("Lucka1"));
        Run("click Lucka1");
        Assert.Equal("luckaZaprta", SpriteOf("Lucka1"));
        // Each shown number is written as four bits, highest in column 0, and row r, column c maps
        // to hatch 4r + c + 1. For example, a row-1 number of 6 (0110) clicks Lucka6 and Lucka7.
        // The flag is checked before each click, so the drawer must open on the last needed hatch
        // and not earlier.
        for (int vrstica = 0; vrstica < 4; vrstica++)
        {
            string bits = System.Convert.ToString(stevilke[vrstica], 2).PadLeft(4, '0');
            for (int stolpec = 0; stolpec < 4; stolpec++)
            {
                if (bits[stolpec] == '1')
                {
                    Assert.False(State.predalOdprtZica);
                    Run("click Lucka" + (4 * vrstica + stolpec + 1));
                }
            }
        }
        Assert.True(State.predalOdprtZica);
        // The scene leaves OdkleniPredal between 0.9 s and 1.0 s after the last click, and
        // MainRoom then has no LuckeGrid.
        Run("wait 0.9");
        Assert.Equal("OdkleniPredal", Scene);
        Run("wait 0.1");
        Assert.Equal("MainRoom", Scene);
        Assert.False(Exists("LuckeGrid"));
    }

    [Fact]
    public void DrawerAndCable()
    {
        Host.Load("MainRoom");
        Run("click Predal");
        Assert.Equal("OdkleniPredal", Scene);
        State.predalOdprtZica = true;
        Host.Load("MainRoom");
        Assert.Equal("predalOdprtZica", SpriteOf("Predal"));
        Run("click Predal");
        Assert.Equal("MainRoom", Scene);
        Assert.True(State.imaKabel);
        Assert.Equal("predalOdprtBrez", SpriteOf("Predal"));
    }

    [Fact]
    public void SocketAndSwitchBoard()
    {
        Run("click Vticnica", "click PodlagaStikal");
        Assert.Equal("vticnica", SpriteOf("Vticnica"));
        Assert.Equal("PodlagaStikal", SpriteOf("PodlagaStikal"));
        Assert.Equal("SvetZunajFinal", Scene);

        State.imaKabel = true;
        // With the cable, the first board click fixes the board and the socket click fixes the
        // socket, each without a scene change. The board click after both are fixed opens Stikala.
        Run("click PodlagaStikal");
        Assert.Equal("podlagaStikalaCela", SpriteOf("PodlagaStikal"));
        Assert.Equal("SvetZunajFinal", Scene);
        Run("click Vticnica");
        Assert.Equal("vticnicaCela", SpriteOf("Vticnica"));
        Run("click PodlagaStikal");
        Assert.Equal("Stikala", Scene);
    }

    [Fact]
    public void Switches()
    {
        Host.Load("Stikala");
        // The switches read as one binary number: Stikalo1 is worth 4, Stikalo2 2 and Stikalo3 1.
        // Turning on 1 gives 4, on 3 gives 5, on 2 gives 7 and off 1 gives 3. A reload keeps the
        // switch sprites.
        Run("click Stikalo1");
        Assert.Equal("stikalo1", SpriteOf("Stikalo1"));
        Assert.True(Part<AudioSource>("Stikalo1").isPlaying);
        Assert.Equal(4, State.vpaljenaJama);
        Run("click Stikalo3");
        Assert.Equal(5, State.vpaljenaJama);
        Run("click Stikalo2", "click Stikalo1");
        Assert.Equal(3, State.vpaljenaJama);
        Host.Load("Stikala");
        Assert.Equal("stikalo0", SpriteOf("Stikalo1"));
        Assert.Equal("stikalo1", SpriteOf("Stikalo2"));
        Assert.Equal("stikalo1", SpriteOf("Stikalo3"));
    }

    [Fact]
    public void LitTunnel()
    {
        for (int i = 1; i <= 7; i++)
            Assert.EndsWith("Vgasnjen", SpriteOf("Tunel" + i));
        State.vpaljenaJama = 7;
        Host.Load("SvetZunajFinal");
        for (int i = 1; i <= 6; i++)
            Assert.EndsWith("Vgasnjen", SpriteOf("Tunel" + i));
        // Lit and open are separate states. With 7, only Tunel7 is lit. After the value drops to
        // 3, Tunel7 stays open but unlit, while Tunel3 is lit but closed.
        Assert.Equal("tunelOdprtVpaljen", SpriteOf("Tunel7"));
        State.vpaljenaJama = 3;
        Host.Load("SvetZunajFinal");
        Assert.Equal("tunelOdprtVgasnjen", SpriteOf("Tunel7"));
        Assert.Equal("tunelZaprtVpaljen", SpriteOf("Tunel3"));
    }

    [Fact]
    public void Sounds()
    {
        Host.Load("SvetZunajFinal");
        Assert.Equal(1, CountOf("SoundController"));
        AudioSource zvok = Part<AudioSource>("SoundController");
        // A second PlaySound while the first clip still plays leaves the vrata clip in place.
        // After StopPlaying, the next PlaySound takes effect.
        SoundController.PlaySound(SoundController.vrata);
        SoundController.PlaySound(SoundController.tunel);
        Assert.True(zvok.isPlaying);
        Assert.Equal("ZvokVrata", zvok.clip.name);
        SoundController.StopPlaying();
        Assert.False(zvok.isPlaying);
        SoundController.PlaySound(SoundController.tunel);
        Assert.Equal("ZvokTunel", zvok.clip.name);
    }
}
