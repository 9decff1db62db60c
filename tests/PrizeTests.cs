using UnityEngine;
using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PrizeTests
{
    [Fact]
    public void ScorePanelEarningGivesThePrizeOfEachStep()
    {
        string[] prizes = { "0", "5,000", "10,000", "20,000", "40,000", "80,000", "1,60,000", "3,20,000",
            "6,40,000", "12,50,000", "25,00,000", "50,00,000", "1 Crore" };
        for (int step = 0; step < prizes.Length; step++) {
            AllComponentScript.score = step;
            AllComponentScript.ScorePanelEarning();
            Assert.Equal(prizes[step], AllComponentScript.inr);
        }
    }

    [Theory]
    [InlineData(1, 0, 0, 0)]   // below step 2 the drop is to 0, and the best stays
    [InlineData(5, 0, 2, 2)]   // steps 2 to 6 drop to step 2, a new best
    [InlineData(9, 0, 7, 7)]   // from step 7 on the drop is to step 7, a new best
    [InlineData(8, 7, 7, 7)]   // step 7 again is no new best
    public void WrongAnsersDropsToTheSafeStep(int step, int best, int dropped, int savedBest)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("sc", best);
        AllComponentScript.score = step;
        AllComponentScript.WrongAnsers();
        Assert.Equal(dropped, AllComponentScript.score);
        Assert.Equal(savedBest, PlayerPrefs.GetInt("sc"));
    }
}
