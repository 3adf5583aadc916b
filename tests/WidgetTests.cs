/*
 * Tests for the widget helpers, run on a simulated engine: graying, random effect playback,
 * shaking, the animation-end flow, static panel freezing, a scrolling list, line drawing and
 * resource preloading. Each test builds its own GameObjects, and time moves only through
 * Engine.Frame and TestEngine.Frames with the given delta. Every timing assertion therefore rests
 * on the sum of those deltas, traced at the steps below. Some static state, such as
 * MainMenuItem.IsMoving, ActionFactory and EffectPreLoader, stays behind when a test ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperGiantBundle;
using UnityEngine;
using Xunit;

public class WidgetTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts from a reset engine that holds
    /// one Scheduler object.
    /// </summary>
    public WidgetTests()
    {
        TestEngine.Reset();
        new GameObject("Scheduler").AddComponent<Scheduler>();
    }


    [Fact]
    public void GrayCtrGraysEveryWidgetOnceAndStopRestoresTheColours()
    {
        GameObject ob = new GameObject("Button");
        UIWidget self = ob.AddComponent<UIWidget>();
        // The two widgets get different alphas, so the asserts below can show that graying sets
        // RGB to 0.5 but keeps each widget's own alpha.
        self.color = new Color(1, 0, 0, 0.8f);
        GameObject label = new GameObject("Label");
        label.transform.parent = ob.transform;
        UIWidget child = label.AddComponent<UIWidget>();
        child.color = new Color(0, 1, 0, 0.5f);

        GrayCtr.SetGrayType(ob, true);
        Assert.True(GrayCtr.IsGray(ob));
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.8f), self.color);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), child.color);
        // A second start is ignored: one stop brings the first colours back.
        GrayCtr.StartGray(ob);
        GrayCtr.StopGray(ob);
        Assert.False(GrayCtr.IsGray(ob));
        Assert.Equal(new Color(1, 0, 0, 0.8f), self.color);
        Assert.Equal(new Color(0, 1, 0, 0.5f), child.color);

        // GrayEffect works apart from GrayCtr. After two starts and one stop no GrayEffect
        // component is left, so the second start did not add a second component.
        GrayEffect.StartGray(ob);
        GrayEffect.StartGray(ob);
        GrayEffect.StopGray(ob);
        Assert.Null(ob.GetComponent<GrayEffect>());
    }

    [Fact]
    public void RandomEffectHidesTheAnimationThenPlaysItAfterRandomDelays()
    {
        GameObject go = new GameObject("Effect");
        GameObject child = new GameObject("Animation");
        child.transform.parent = go.transform;
        Animation ani = child.AddComponent<Animation>();
        ani.Play();
        // min and max are set before the first frame runs. 0.1 + 0.8 = 0.9 s is under min, so the
        // child is still hidden and stopped. After 1.3 s more, 2.2 s is past max and the animation
        // is showing and playing.
        RandomEffectCtr.StartRandomShow(go);
        RandomEffectCtr ctr = go.GetComponent<RandomEffectCtr>();
        ctr.min = 1;
        ctr.max = 2;

        Engine.Frame(0.1f);
        Engine.Frame(0.8f);
        Assert.False(child.activeInHierarchy);
        Assert.False(ani.isPlaying);
        Engine.Frame(1.3f);
        Assert.True(child.activeInHierarchy);
        Assert.True(ani.isPlaying);
        ani.Stop();
        // Six frames of 0.5 s make 3 s, more than max 2, so a new random delay has passed and the
        // stopped animation plays again.
        TestEngine.Frames(6, 0.5f);
        Assert.True(ani.isPlaying);
    }

    [Fact]
    public void ShakeMovesAlongItsAxisThenPutsTheObjectBackAndIgnoresASecondStart()
    {
        GameObject go = new GameObject("Shaken");
        go.transform.position = new Vector3(1, 2, 3);
        ShakeCtr shake = go.AddComponent<ShakeCtr>();

        // The first call moves x at once to 1 + 0.2 = 1.2. The second call, on "y", is ignored,
        // because y stays 2 in every frame that follows.
        shake.StartPlay(1, 30, 0.2f, 5, "x");
        shake.StartPlay(1, 30, 0.2f, 5, "y");
        Assert.True(shake.IsPlaying);
        Assert.Equal(new Vector3(1.2f, 2, 3), go.transform.position);
        // 19 frames of 0.05 s are 0.95 s, and x stays within 0.2 of 1 the whole time. Two more
        // frames bring the total to 1.05 s, past the first argument of 1, so the shake stops and
        // the start position is back.
        for (int i = 0; i < 19; i++)
        {
            Engine.Frame(0.05f);
            Vector3 p = go.transform.position;
            Assert.True(Math.Abs(p.x - 1) <= 0.2f && p.y == 2 && p.z == 3);
        }
        TestEngine.Frames(2, 0.05f);
        Assert.False(shake.IsPlaying);
        Assert.Equal(new Vector3(1, 2, 3), go.transform.position);
    }

    /// <summary>
    /// Records its name on its first step, then waits 100 so that each queued action takes time
    /// before the next one runs.
    /// </summary>
    static IEnumerator Action(string name, List<string> shown)
    {
        shown.Add(name);
        yield return new WaitForMSeconds(100);
    }

    /// <summary>
    /// Never finishes, so the scene stays busy until a time limit ends it.
    /// </summary>
    static IEnumerator Endless()
    {
        while (true)
            yield return null;
    }

    [Fact]
    public void AnimationEndPlaysTheQueuedActionsWaitsForTheComboThenEndsAndClearsEffects()
    {
        new GameObject("AnimationEnd").AddComponent<AnimationEndCtr>();
        GameObject combo = new GameObject("Combo");
        combo.AddComponent<ComboUI>();
        GameObject effect = EffectPreLoader.Preload(new GameObject("ef_skill"));
        List<string> shown = new List<string>();
        ActionFactory.Add(Action("hit", shown));
        ActionFactory.Add(Action("kill", shown));

        // Ten frames of 0.05 s are 0.5 s, enough for both queued actions in order. The preloaded
        // effect survives while the combo object is active and is gone one frame after it is
        // hidden; Unity's == reports a destroyed object as null.
        AnimationEndCtr.End();
        TestEngine.Frames(10, 0.05f);
        Assert.Equal(new[] { "hit", "kill" }, shown);
        Assert.False(Scene.IsScenePlaying() || ActionFactory.HasData);
        Assert.True(effect != null);
        combo.SetActive(false);
        Engine.Frame(0.05f);
        Assert.True(effect == null);
    }

    [Fact]
    public void AnimationEndWaitsAtMostTenSecondsForTheSceneAndFiveForTheComboAndRefusesASecondEnd()
    {
        new GameObject("AnimationEnd").AddComponent<AnimationEndCtr>();
        new GameObject("Combo").AddComponent<ComboUI>();
        GameObject first = EffectPreLoader.Preload(new GameObject("ef_a"));
        ActionFactory.Add(Endless());
        ActionFactory.Add(Endless());

        AnimationEndCtr.End();
        // After 9 s a second End comes. At 9 + 5 = 14 s the scene still counts as playing; the
        // frame that reaches 15 s, ten plus five, ends it.
        TestEngine.Frames(9, 1);
        AnimationEndCtr.End();
        TestEngine.Frames(5, 1);
        Assert.True(Scene.IsScenePlaying() && first != null);
        Engine.Frame(1);
        // The animation is ended: the endless action stops and the queued one is dropped.
        Assert.False(Scene.IsScenePlaying() || ActionFactory.HasData);
        Assert.True(first == null);
        // The refused second End would have cleared this one by now.
        GameObject second = EffectPreLoader.Preload(new GameObject("ef_b"));
        // Ten more seconds go by and the new effect is still there. Clear then removes it so that
        // it does not carry into other tests.
        TestEngine.Frames(10, 1);
        Assert.True(second != null);
        EffectPreLoader.Clear();
    }

    [Fact]
    public void StaticPanelFreezesAfterThirtyFramesOnceTheMenuStops()
    {
        GameObject go = new GameObject("Panel");
        UIPanel panel = go.AddComponent<UIPanel>();
        go.AddComponent<StaticPanelCtr>();

        // Thirty frames alone do not freeze the panel, and neither do the frames while the menu is
        // moving. One frame after IsMoving goes back to false, the widgets are static; the flag is
        // left false.
        TestEngine.Frames(30, 0.02f);
        Assert.False(panel.widgetsAreStatic);
        MainMenuItem.IsMoving = true;
        TestEngine.Frames(5, 0.02f);
        Assert.False(panel.widgetsAreStatic);
        MainMenuItem.IsMoving = false;
        Engine.Frame(0.02f);
        Assert.True(panel.widgetsAreStatic);
    }

    /// <summary>
    /// The rows from top to bottom by name, hidden ones in brackets.
    /// </summary>
    static string Rows(Transform list)
    {
        List<Transform> rows = new List<Transform>();
        foreach (Transform row in list)
            rows.Add(row);
        // Rows are sorted by world z, smallest first, which the expected strings read as top to
        // bottom. Only existing children are listed, so a name missing from the string means that
        // row was destroyed.
        rows.Sort((a, b) => a.position.z.CompareTo(b.position.z));
        return string.Join(" ", rows.ConvertAll(r => r.gameObject.activeInHierarchy ? r.name : "(" + r.name + ")"));
    }

    [Fact]
    public void ScrollListMakesShowsHidesAndDestroysRowsAsItScrolls()
    {
        GameObject prefab = new GameObject("Row");
        // The collider depth equals the 0.8 row spacing given to ScrollableUI. With 3 rows in
        // view, the half depth is 3 × 0.8 / 2 = 1.2.
        prefab.AddComponent<Collider>().size = new Vector3(1, 1, 0.8f);
        GameObject list = new GameObject("List");
        AutoIncreasable ai = list.AddComponent<AutoIncreasable>();
        ScrollableUI ui = new ScrollableUI(prefab, ai, 0.8f, 3, list.transform);
        for (int i = 0; i < 6; i++)
            ui.scrollableItems.Add(ui.CreateScrollableItem(i));

        Engine.Frame(0.05f);
        // The view is the box of the first three rows; one hidden row waits below it.
        Assert.Equal(1.2f, ai.scrollableOb.bounds.extents.z, 3);
        Assert.Equal("0 1 2 (3)", Rows(list.transform));
        // Moving the view by 0.8 scrolls one row: row 0 is hidden, and row 4 is made and waits
        // hidden below.
        ai.scrollableOb.bounds.center.z += 0.8f;
        Engine.Frame(0.05f);
        Assert.Equal("(0) 1 2 3 (4)", Rows(list.transform));
        ai.scrollableOb.bounds.center.z += 0.8f;
        Engine.Frame(0.05f);
        Assert.Equal("(1) 2 3 4 (5)", Rows(list.transform));
        // Going back by 1.6, two rows, leaves no rows 4 and 5 at all, and row 0 shows again.
        ai.scrollableOb.bounds.center.z -= 1.6f;
        TestEngine.Frames(2, 0.05f);
        Assert.Equal("0 1 2 (3)", Rows(list.transform));
    }

    [Fact]
    public void DrawLineTurnsAndStretchesTheUnitTextureOntoTheLineAndRestoresTheGui()
    {
        // Set to identity so the last assert can check that DrawLine restores the GUI matrix it
        // changed.
        GUI.matrix = Matrix4x4.identity;
        Color red = new Color(1, 0, 0, 1);
        Color before = GUI.color;

        // Down the screen, then up and to the right (a rect is read as its two corners).
        Drawing.DrawLine(new Vector2(10, 10), new Vector2(10, 40), red);
        // Maps the point one unit along the texture's x through the drawn matrix. Since it lands
        // on the line's end, the one-pixel texture was turned and stretched onto the line; here
        // that is the vertical line from (10,10) to (10,40).
        Vector3 end = GUI.drawnMatrix.MultiplyPoint3x4(new Vector3(GUI.drawnPosition.x + 1, GUI.drawnPosition.y, 0));
        Assert.Equal(10, end.x, 2);
        Assert.Equal(40, end.y, 2);
        Assert.Equal(red, GUI.drawnColor);
        // The rect's corners are (10,40) and (10 + 30, 40 − 30) = (40,10).
        Drawing.DrawLine(new Rect(10, 40, 30, -30));
        end = GUI.drawnMatrix.MultiplyPoint3x4(new Vector3(GUI.drawnPosition.x + 1, GUI.drawnPosition.y, 0));
        Assert.Equal(40, end.x, 2);
        Assert.Equal(10, end.y, 2);

        Assert.Same(Drawing.lineTex, GUI.drawnImage);
        Assert.Equal(1, Drawing.lineTex.width);
        Assert.Equal(Matrix4x4.identity, GUI.matrix);
        Assert.Equal(before, GUI.color);
    }

    [Fact]
    public void ResourcePreloadAsksForItsResourcesAtLowPriorityAfterOneSecond()
    {
        // The empty middle name takes no frame. The asserts below find exactly two loads, the two
        // named preloads, between urgent and late.
        new GameObject("Preload").AddComponent<ResourcePreload>().resources = new[] { "prefabs/a", "", "prefabs/b" };
        List<string> answered = new List<string>();

        // Four frames of 0.4 s make 1.6 s, past the one-second wait, so the preloads are queued
        // before the two requests below.
        TestEngine.Frames(4, 0.4f);
        ResourceCtr.DownLoad("late", delegate(UnityEngine.Object ob) { answered.Add("late"); }, ResourceCtr.PRIORITY.LOW, 300);
        ResourceCtr.DownLoad("urgent", delegate(UnityEngine.Object ob) { answered.Add("urgent"); }, ResourceCtr.PRIORITY.NORMAL, 300);
        // One load a frame: the urgent one first, then the two preloads, then the late one.
        TestEngine.Frames(3, 0.4f);
        Assert.Equal(new[] { "urgent" }, answered);
        Engine.Frame(0.4f);
        Assert.Equal(new[] { "urgent", "late" }, answered);
    }
}
