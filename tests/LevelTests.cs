/*
 * Exercises Level_1, where three bars (Rita, Otis, Genf) and two figures (WeißerRiese, Shadow) are
 * chosen by clicking and steered with the Horizontal and Vertical axes. The tests check the
 * marker, pushing, border destruction, a figure's short shrink, the Check and Step buttons and the
 * switch bar, mostly by positions compared to three decimals.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
    /// <summary>
    /// The base Game constructor runs first, so this click takes every test from MainMenu into
    /// Level_1.
    /// </summary>
    public LevelTests() => Do("click Play");

    /// <summary>
    /// Each bar gives the marker its own alpha: Otis 0.6, Genf 0.3, Rita 0.9, and 0 after a click
    /// on the Backdrop.
    /// </summary>
    static float MarkerAlpha => Get<SpriteRenderer>("Marker").color.a;

    [Fact]
    public void ClickedBarIsSelectedAndMarked()
    {
        Do("click Otis");
        Assert.Equal(0.6f, MarkerAlpha);
        Assert.False(Shown("ArrowLeft"));
        Do("click Genf");
        Assert.Equal(0.3f, MarkerAlpha);
        Do("click Rita");
        Assert.Equal(0.9f, MarkerAlpha);
        Assert.True(Shown("ArrowLeft") && Shown("ArrowRight"));
        Do("click Paint");
        Assert.Equal(new Color(0, 1, 0, 0.5f), Get<SpriteRenderer>("Marker").color);
    }

    [Fact]
    public void ClickBesideTheBarsClearsTheMarkerButKeepsTheSelection()
    {
        Do("click Genf", "click Backdrop");
        Assert.Equal(0, MarkerAlpha);
        Do("axis Horizontal 1");
        // The cleared marker does not drop the selection: Genf still moves from 0 to 0.2.
        Assert.Equal(0.2f, At("Genf").x, 3);
    }

    [Fact]
    public void SelectedBarIsSteeredAndPushed()
    {
        Do("click Otis", "axis Horizontal -1");
        Assert.Equal(-0.2f, At("Otis").x, 3);
        Do("axis Horizontal 0", "click Push");
        // With the axis back at 0 only Push acts: -0.2 + 2 = 1.8.
        Assert.Equal(1.8f, At("Otis").x, 3);
        Assert.Equal(0, At("Rita").x);
    }

    [Fact]
    public void NothingSelectedMovesNoBarOrFigure()
    {
        Do("axis Horizontal 1", "axis Vertical 1", "click Push", "wait");
        foreach (var name in new[] { "Rita", "Otis", "Genf" }) Assert.Equal(0, At(name).x);
        Assert.Equal(new Vector3(-4, 4, 0), At("WeißerRiese"));
        Assert.Equal(new Vector3(4, 4, 0), At("Shadow"));
    }

    [Fact]
    public void BordersDestroyBarsAndFigures()
    {
        Do("click Rita", "axis Horizontal 1", "wait 1");
        Assert.Null(Find("Rita"));
        Do("click WeißerRiese", "axis Horizontal -1", "wait 1");
        Assert.Null(Find("WeißerRiese"));
        Assert.False(Shown("FigurePanel"));
        Assert.NotNull(Find("Otis"));
    }

    [Fact]
    public void ClickedFigureIsSelectedShrunkAndRestored()
    {
        Do("click WeißerRiese");
        Assert.True(Shown("FigurePanel"));
        Assert.False(Get<Rigidbody2D>("WeißerRiese").isKinematic);
        Assert.True(Get<Rigidbody2D>("Shadow").isKinematic);
        // Two presses in a row still give 0.9, not 0.81, and ten seconds later the scale is back
        // to 1.
        Do("key Space", "key Space");
        Assert.Equal(0.9f, Find("WeißerRiese").transform.localScale.x, 3);
        Do("wait 10");
        Assert.Equal(1f, Find("WeißerRiese").transform.localScale.x, 3);
        Do("click Cancel", "key Space");
        Assert.False(Shown("FigurePanel"));
        Assert.Equal(1f, Find("WeißerRiese").transform.localScale.x, 3);
        Do("click WeißerRiese", "key Space");
        ClearBars();
        Do("click WeißerRiese", "key Space");
        // A Space press already came before ClearBars, yet this press again gives 0.9 rather than
        // a smaller scale.
        Assert.Equal(0.9f, Find("WeißerRiese").transform.localScale.x, 3);
    }

    [Fact]
    public void SteererWithOneFigureIgnoresTheOther()
    {
        // The chained assignment clears both Shadow references; selecting Shadow must then print
        // no exception and still shrink it.
        Get<Toxicity>("WeißerRiese").Shadow = Get<BarMove>("FigureMover").Shadow = null;
        Assert.DoesNotContain("Exception", Do("click Shadow", "key Space", "axis Vertical 1"));
        Assert.Equal(0.9f, Find("Shadow").transform.localScale.x, 3);
    }

    [Fact]
    public void SelectedFigureMovesOnBothAxesAndCheckSeesWhoIsLeft()
    {
        Do("click Shadow", "axis Horizontal 1", "axis Vertical -1");
        // From the start (4, 4), Horizontal was set one command before Vertical: x is expected at
        // 4.4, y at 3.8.
        Assert.Equal(4.4f, At("Shadow").x, 3);
        Assert.Equal(3.8f, At("Shadow").y, 3);
        Assert.Contains("Andrew Tates", Do("click Check"));
        // Shadow keeps its Horizontal 1 for a second and WeißerRiese is then steered left, which
        // changes what the second Check prints.
        Do("axis Vertical 0", "wait 1", "click WeißerRiese", "axis Horizontal -1", "wait 1");
        Assert.Contains("Tja", Do("click Check"));
    }

    [Fact]
    public void WeißerRieseRemovesTheEnemy()
    {
        Do("click WeißerRiese", "axis Vertical -1", "wait 0.4");
        Assert.Null(Find("Enemy"));
        Assert.NotNull(Find("WeißerRiese"));
    }

    [Fact]
    public void StepsAdvanceTheProgressBarToFree()
    {
        var animator = Get<Animator>("ProgressBar");
        float[] stages = { 0, 0.07f, 0.14f, 0.2f, 0.27f, 0.34f, 0.4f, 0.47f, 0.54f, 0.6f, 0.67f, 0.74f, 0.8f, 0.87f, 0.94f };
        foreach (var stage in stages)
        {
            Do("click Step");
            // Exact float equality: each Step must land on precisely the listed value, the first
            // one on 0.
            Assert.Equal(stage, animator.GetFloat("Progress"));
            Assert.False(animator.GetBool("Free"));
        }
        Do("click Step", "click Step");
        Assert.Equal(1, animator.GetFloat("Progress"));
        Assert.True(animator.GetBool("Free"));
        Assert.Contains("FUCK YOU (x2)\nFalse (x2)\n", Do("click Info"));
    }

    [Fact]
    public void FinishPressesAndReleasesTheSwitchBar()
    {
        Do("click Finish");
        Assert.True(Get<Animator>("SwitchBar").GetBool("Pressed"));
        // Pressed moves the bar from (5, -4) by (-0.5, -0.5); the second Finish restores both.
        Assert.Equal(new Vector3(4.5f, -4.5f, 0), At("SwitchBar"));
        Do("click Finish");
        Assert.False(Get<Animator>("SwitchBar").GetBool("Pressed"));
        Assert.Equal(new Vector3(5, -4, 0), At("SwitchBar"));
    }
}
