/*
 * Checks the refusals and edges the puzzles rest on. An answer one off, or one holding a
 * non-binary digit, is cleared and leaves the scene and flags unchanged. The arrow keys move the
 * focus among the answer fields and wrap at the ends. The keypad caps its input and refuses a
 * wrong code.
 */
using Example;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// After a refused answer, the scene must not change, every field from K0 up to K(fields - 1)
    /// must be empty and the focus must be back on K0.
    /// </summary>
    private static void AssertCleared(string scene, int fields)
    {
        Assert.Equal(scene, Scene);
        for (int i = 0; i < fields; i++)
            Assert.Equal("", InputOf("K" + i));
        Assert.True(Focused("K0"));
    }

    [Fact]
    public void ChestLockClearsWrongAndNonBinaryEntries()
    {
        Host.Load("Baraka");
        Run("click Chest");
        int stevilo = int.Parse(TextOf("SteviloZaUgotovit"));
        // One less than the shown number, as 10 (1010) for 11, is wrong. Then a lone 2 in K0 is
        // not binary. Neither opens the chest, even after 0.2 s.
        TypeBits(stevilo - 1, 4);
        Run("press Return");
        AssertCleared("Kljucavnica", 5);
        Run("type 2", "press Return", "wait 0.2");
        AssertCleared("Kljucavnica", 5);
        Assert.False(State.chestIsOpen);
    }

    [Fact]
    public void PinSumClearsWrongAndNonBinaryEntries()
    {
        Host.Load("ListSestevanje");
        int vsota = System.Convert.ToInt32(TextOf("Stevilo1"), 2) + System.Convert.ToInt32(TextOf("Stevilo2"), 2);
        TypeBits(vsota + 1, 5);
        Run("press Return");
        AssertCleared("ListSestevanje", 5);
        Run("type 2", "press Return");
        AssertCleared("ListSestevanje", 5);
    }

    [Fact]
    public void PinSumStillWorksAfterTheChestLock()
    {
        // The lock's controller reads K0..K4 on Return too, and must be gone once its scene is left.
        Host.Load("Kljucavnica");
        Host.Load("ListSestevanje");
        TypeBits(System.Convert.ToInt32(TextOf("Stevilo1"), 2) + System.Convert.ToInt32(TextOf("Stevilo2"), 2), 5);
        Run("press Return");
        Assert.Equal("MainRoom", Scene);
    }

    [Theory]
    [InlineData("1")]
    [InlineData("2")]
    public void TabletRefusesAWrongOrNonBinaryPin(string dodatek)
    {
        Host.Load("TablicaPin");
        // The right PIN with a bit more is a wrong number; with a 2 it is not binary.
        Run("type " + System.Convert.ToString(State.PIN, 2) + dodatek, "click PotrdiPin", "wait 0.3");
        // The 0.3 s wait is longer than the 0.2 s the right PIN needs to leave the scene.
        Assert.Equal("TablicaPin", Scene);
    }

    [Fact]
    public void MiniGameGivesNothingForWrongOrNonBinaryAnswers()
    {
        Host.Load("Igrica");
        // In mode 0, an answer one too high clears the decimal field, sends the focus to K0 and
        // keeps 300 points. Mode 1 refuses 12 because 2 is not a binary digit.
        Run("press Tab", "type " + (System.Convert.ToInt32(TextOf("Naloga"), 2) + 1), "press Return");
        Assert.Equal("", InputOf("PretvoriVDesetiskiRezultat"));
        Assert.True(Focused("K0"));
        Assert.Equal(300, State.potrebneTocke);

        State.kateraIgra = 1;
        Host.Load("Igrica");
        Run("press Tab", "type 12", "press Return");
        Assert.Equal("", InputOf("PretvoriVDvojiskiRezultat"));
        Assert.True(Focused("K00"));

        State.kateraIgra = 2;
        Host.Load("Igrica");
        string[] stevili = TextOf("Naloga").Split(" + ");
        TypeBits(System.Convert.ToInt32(stevili[0], 2) + System.Convert.ToInt32(stevili[1], 2) - 1, 4);
        Run("press Return");
        AssertCleared("Igrica", 4);
        Assert.Equal(300, State.potrebneTocke);
        Assert.False(State.jeResilIgrico);
    }

    // Presses each key in turn and checks the field that has the focus after it.
    private static void AssertFocus(params string[] keysAndFields)
    {
        // The arguments come in pairs, key then field, so their count must be even.
        for (int i = 0; i < keysAndFields.Length; i += 2)
        {
            Run("press " + keysAndFields[i]);
            Assert.True(Focused(keysAndFields[i + 1]), keysAndFields[i] + " should focus " + keysAndFields[i + 1]);
        }
    }

    [Theory]
    [InlineData("Kljucavnica")]
    [InlineData("ListSestevanje")]
    public void FiveFieldFocusWrapsBothWays(string scene)
    {
        Host.Load(scene);
        Assert.True(Focused("K0"));
        // From K0, RightArrow wraps to K4, LeftArrow comes back to K0 and LeftArrow again reaches
        // K1. So LeftArrow raises the index and RightArrow lowers it.
        AssertFocus("RightArrow", "K4", "LeftArrow", "K0", "LeftArrow", "K1");
    }

    [Fact]
    public void MiniGameFocusFollowsTheMode()
    {
        Host.Load("Igrica");
        AssertFocus("RightArrow", "K3", "LeftArrow", "K0", "Tab", "PretvoriVDesetiskiRezultat");

        State.kateraIgra = 1;
        Host.Load("Igrica");
        Assert.True(Focused("K00"));
        // Mode 1 names its fields by two digits. Left and Right change the first digit and wrap
        // over 0 to 3 (K00 to K30), while Up from K30 wraps the second digit to K33 and Down
        // returns.
        AssertFocus("LeftArrow", "K10", "RightArrow", "K00", "RightArrow", "K30", "UpArrow", "K33", "DownArrow", "K30",
            "Tab", "PretvoriVDvojiskiRezultat");

        State.kateraIgra = 2;
        Host.Load("Igrica");
        // In mode 2, Tab does not move the focus off K0.
        AssertFocus("RightArrow", "K3", "LeftArrow", "K0", "Tab", "K0");
    }

    [Fact]
    public void KeypadTakesNineDigitsAndUnlocksOnlyWithTheCode()
    {
        Host.Load("SefGeslo");
        for (int i = 0; i < 10; i++)
            Run("click Tipka7");
        Assert.Equal("777777777", TextOf("Geslo"));
        // Ten presses keep nine sevens. After the wrong code and both confirm buttons, the display
        // is empty and the safe stays locked. Odkleni alone then opens it with the right code.
        Run("click Odkleni", "click GesloSefPotrdi");
        Assert.Equal("", TextOf("Geslo"));
        Assert.Equal("SefGeslo", Scene);
        Assert.False(State.sefOdklenjen);

        foreach (char stevka in State.gesloSefa.ToString())
            Run("click Tipka" + stevka);
        Run("click Odkleni");
        Assert.Equal("MainRoom", Scene);
        Assert.True(State.sefOdklenjen);
    }
}
