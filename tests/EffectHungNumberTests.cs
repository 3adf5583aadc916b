/*
 * Checks that EffectHungNumber keeps a separate count per GameObject: two adds and one sub leave
 * 1, subtracting an unknown object or adding null leaves the other counts alone, and an unseen
 * object reads 0.
 */
using UnityEngine;
using Xunit;

public class EffectHungNumberTests
{
    [Fact]
    public void CountsPerGameObject()
    {
        EffectHungNumber hung = new EffectHungNumber();
        GameObject a = new GameObject("a"), b = new GameObject("b");
        hung.AddHungEffect(a);
        hung.AddHungEffect(a);
        hung.AddHungEffect(b);
        hung.SubHungEffect(a);
        hung.SubHungEffect(new GameObject("never added"));
        hung.AddHungEffect(null);

        Assert.Equal(1, hung.GetHungEffectNumber(a));
        Assert.Equal(1, hung.GetHungEffectNumber(b));
        Assert.Equal(0, hung.GetHungEffectNumber(new GameObject("c")));
    }
}
