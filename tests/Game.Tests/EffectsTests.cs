/*
 * Runs the visual effect components on stepped frames and checks them by timing. Make creates each
 * component's object inactive so its setup fields are in place before Unity runs its startup
 * methods, then activates it. Seconds advances fixed 0.05 s frames, and Near compares colours with
 * a small tolerance. The tests cover highlighters, tweened panels, the prize wheel, the price
 * digits, the spectrum glow, HighlighterToggle.OnValidate and the exchange panel's scale tweens.
 */
using System;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using HighlightingSystem;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : SceneTest
{
    static GameObject Make<T>(Action<T> setup = null) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        // AddComponent on an inactive object defers Awake and OnEnable until SetActive(true), so
        // setup runs first.
        go.SetActive(false);
        T c = go.AddComponent<T>();
        setup?.Invoke(c);
        go.SetActive(true);
        return go;
    }

    static void Seconds(float s)
    {
        // Rounds to a whole number of 0.05 s frames. For example, 0.1 s is 2 frames and 14 s is
        // 280.
        for (int i = 0; i < Math.Round(s * 20); i++)
        {
            EngineHost.Step(0.05f);
        }
    }

    /// <summary>
    /// Sums the absolute RGB differences, ignores alpha, and accepts a total under 0.1.
    /// </summary>
    static void Near(Color expected, Color actual) =>
        Assert.True(Math.Abs(expected.r - actual.r) + Math.Abs(expected.g - actual.g) + Math.Abs(expected.b - actual.b) < 0.1f, actual + " is not near " + expected);

    [Fact]
    public void HighlightersGlowTweensMovePanelsAndTheSmallEffectsRun()
    {
        StartScene();
        Highlighter constant = Make<HighlighterConstant>().GetComponent<Highlighter>();
        Highlighter occluder = Make<HighlighterOccluder>().GetComponent<Highlighter>();
        // Both delays are 0.4, so the toggle switches at a fixed interval.
        Highlighter toggle = Make<HighlighterToggle>(t => t.delayMin = t.delayMax = 0.4f).GetComponent<Highlighter>();
        Highlighter spectrum = Make<HighlighterSpectrum>(s => s.movimientosClaw = new GameObject("claw")).GetComponent<Highlighter>();
        Assert.True(constant.constant && constant.seeThrough);
        Assert.Equal(Color.cyan, constant.constantColor);
        Assert.True(occluder.occluder);

        // Entries 5 and 6 of TexiaoPackage are spawned by PanleRun, which also loads "LoseP" from
        // Resources.
        DateManager.Instance.TexiaoPackage[5] = EngineHost.MakePrefab(new GameObject("black"));
        DateManager.Instance.TexiaoPackage[6] = EngineHost.MakePrefab(new GameObject("fly"));
        MainCreateCam cam = Make<MainCreateCam>(c => { c.HPSlider = c.gameObject.AddComponent<Slider>(); c.StartGameObject = c.gameObject; }).GetComponent<MainCreateCam>();
        Resources.Add("LoseP", new GameObject("LoseP"));
        cam.StartCoroutine(cam.PanleRun(false, true, "LoseP", 0.1f));
        GameObject fade = Make<Image>(i => i.color = new Color(0, 0, 0, 0));
        fade.AddComponent<BlackBG>();
        GameObject hint = Make<StartImg>(s => s.gameObject.AddComponent<Image>());
        Text text = Make<TextDiffer2>(t => t.TextDiffers = t.gameObject.AddComponent<Text>()).GetComponent<Text>();
        GameObject turning = Make<effectrotate>();
        GameObject panel = new GameObject("DoPanel");
        panel.transform.localScale = Vector3.zero;
        GameObject achieve = Make<GetAchieveUI>(a =>
        {
            a.achievenametext = a.gameObject.AddComponent<Text>();
            a.closeAchieveBtn = a.gameObject.AddComponent<Button>();
            a.DoPanel = panel;
            a.getAchievemissionID = 1;
        });

        // One frame starts every effect. The achievement text comes from GameInfo.TaskList by
        // mission id 1.
        EngineHost.Step(0.05f);
        Assert.True(toggle.constant && spectrum.constant);
        Assert.Equal(GameInfo.TaskList[1], achieve.GetComponent<Text>().text);
        Assert.Contains("20金币", text.text);
        // At 0.15 s the lose panel is still moving in, near y 2, and the black effect has scale
        // 10.
        Seconds(0.1f);
        Transform lose = cam.transform.Find("LoseP(Clone)");
        Assert.InRange(lose.localPosition.y, 1.5f, 2.01f);
        Assert.Equal(10f, cam.transform.Find("black(Clone)").localScale.x);
        Assert.True(cam.LosePisIn);
        // At 0.55 s the toggle is off, and at 1.05 s it is on again.
        Seconds(0.4f);
        Assert.False(toggle.constant);
        Seconds(0.5f);
        Assert.True(toggle.constant);
        // By 2.25 s the achievement popup has destroyed itself, the panel has scaled to one, the
        // lose panel has settled at y 0 and the rotator has reached 135 degrees.
        Seconds(1.2f);
        Assert.True(achieve == null);
        Assert.Equal(Vector3.one, panel.transform.localScale);
        Assert.Equal(0f, lose.localPosition.y, 3);
        Assert.Equal(135f, turning.transform.eulerAngles.z, 1);

        // PanleBack with 2 s moves the lose panel out. Part way it is between y 300 and 500, and a
        // second later it is destroyed.
        cam.StartCoroutine(cam.PanleBack(true, false, "LoseP(Clone)", 2f));
        Seconds(5.1f);
        Assert.InRange(lose.localPosition.y, 300f, 500f);
        Seconds(1f);
        Assert.True(lose == null);
        Assert.False(cam.LosePisIn);
        // By then the fade is fully opaque and the hint's alpha has settled between 0.5 and 0.55.
        Assert.True(fade.GetComponent<Image>().color.a >= 1f);
        Assert.InRange(hint.GetComponent<Image>().color.a, 0.5f, 0.55f);
        Assert.DoesNotContain(EngineHost.Logs, l => l.StartsWith("[Error] System."));
    }

    [Fact]
    public void TheWheelSlowsDownAndStopsWithAPictureInTheMiddle()
    {
        PositionController wheel = Make<PositionController>(w =>
        {
            for (int i = 0; i < 3; i++)
            {
                // Three pictures are spaced 100 apart starting at y 0.
                LoginScene.Child(w.gameObject, "p" + i).transform.localPosition = new Vector3(0, -100 * i, 0);
            }
        }).GetComponent<PositionController>();
        // After 14 s the wheel has stopped and one picture lies within 1 unit of the centre.
        Seconds(14);
        Assert.Equal(0f, wheel.speed);
        Assert.Contains(wheel.sprites, p => Math.Abs(p.localPosition.y) < 1);
    }

    [Fact]
    public void TheWinPanelSpellsItsPriceInFourDigits()
    {
        Sprite[] digits = new Sprite[10];
        for (int d = 0; d < 10; d++)
        {
            // Digit sprites are registered as "image/0" to "image/9".
            Resources.Add("image/" + d, digits[d] = new Sprite());
        }
        // Each price is shown in four digits with leading zeros, so 5 becomes 0, 0, 0, 5.
        foreach ((int price, int[] shown) in new[] { (5, new[] { 0, 0, 0, 5 }), (1234, new[] { 1, 2, 3, 4 }) })
        {
            Image[] images = new Image[4];
            Make<imga>(p =>
            {
                p.number = price;
                // The four im objects share one placeholder. The digits read here are the Image
                // components under Result.
                p.im1 = p.im2 = p.im3 = p.im4 = new GameObject("im");
                p.Result = LoginScene.Child(p.gameObject, "Result");
                for (int i = 0; i < 4; i++)
                {
                    images[i] = LoginScene.Child(p.Result, "d" + i).AddComponent<Image>();
                }
            });
            Seconds(2);
            Assert.Equal(shown.Select(d => digits[d]), images.Select(i => i.overrideSprite));
        }
    }

    [Fact]
    public void TheSpectrumGlowCyclesThroughTheHuesFastWhileTheClawIsDown()
    {
        GameObject claw = new GameObject("claw");
        claw.transform.localPosition = new Vector3(0, -1, 0);
        Highlighter h = Make<HighlighterSpectrum>(s => { s.random = false; s.movimientosClaw = claw; }).GetComponent<Highlighter>();
        // With the claw down (y -1) and random off, each 1/30 s frame moves a sixth of the way
        // around the hues, from red through yellow, green, cyan, blue and magenta back to red.
        Color[] hues = { new Color(1, 0, 0), new Color(1, 0, 0), new Color(1, 1, 0), new Color(0, 1, 0), new Color(0, 1, 1), new Color(0, 0, 1), new Color(1, 0, 1), new Color(1, 0, 0) };
        foreach (Color hue in hues)
        {
            EngineHost.Step(1f / 30);
            Near(hue, h.constantColor);
        }
        // With the claw back at 0 the cycle slows, so three frames barely change the colour.
        claw.transform.localPosition = Vector3.zero;
        EngineHost.Run(2, 1f / 30);
        Color before = h.constantColor;
        EngineHost.Run(3, 1f / 30);
        Near(before, h.constantColor);
    }

    [Fact]
    public void TheToggleKeepsItsDelayRangeOrderedAndNotNegative()
    {
        HighlighterToggle t = Make<HighlighterToggle>().GetComponent<HighlighterToggle>();
        MethodInfo validate = typeof(HighlighterToggle).GetMethod("OnValidate", BindingFlags.Instance | BindingFlags.NonPublic);
        // A minimum above the maximum is lowered to the maximum.
        t.delayMin = 3;
        t.delayMax = 2;
        validate.Invoke(t, null);
        Assert.Equal((2f, 2f), (t.delayMin, t.delayMax));
        // Negative delays are raised to 0.
        t.delayMin = -1;
        t.delayMax = -4;
        validate.Invoke(t, null);
        Assert.Equal((0f, 0f), (t.delayMin, t.delayMax));
        t.delayMin = 1;
        t.delayMax = 3;
        validate.Invoke(t, null);
        Assert.Equal((1f, 3f), (t.delayMin, t.delayMax));
    }

    [Fact]
    public void TheExchangePanelScalesOpenAndBackClosed()
    {
        RectTransform rect = null;
        // The panel starts at zero scale, and it must stay there until OnClick.
        DollExchangePanel panel = Make<DollExchangePanel>(p =>
        {
            rect = LoginScene.Child(p.gameObject, "Panel").AddComponent<RectTransform>();
            rect.localScale = Vector3.zero;
            p.panelTransform = rect;
        }).GetComponent<DollExchangePanel>();
        Seconds(0.5f);
        Assert.Equal(Vector3.zero, rect.localScale);
        // OnClick scales the panel up to one and OnClickTwo back to zero, each within 0.5 s.
        // Opening again after closing works as well.
        panel.OnClick();
        Seconds(0.5f);
        Assert.Equal(Vector3.one, rect.localScale);
        panel.OnClickTwo();
        Seconds(0.5f);
        Assert.Equal(Vector3.zero, rect.localScale);
        panel.OnClick();
        Seconds(0.5f);
        Assert.Equal(Vector3.one, rect.localScale);
    }
}
