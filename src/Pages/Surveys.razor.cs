/*
 * Scores a questionnaire of at least 17 answers held in UserState.Surveys and stores the results
 * back on UserState before moving to the next step. SetAnswer records each answer and advances
 * SelectedIndex. SubmitSurveyAsync then computes an overall score from six item groups, picks a
 * random Soles entry matching the score's rank, and stores the highest-scoring subscale.
 * GetAnswerText maps answer values 1 to 5 to fixed labels.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using IxreFen.Components;
using IxreFen.Models;
using IxreFen.References;

namespace IxreFen.Pages;

public partial class Surveys : Journey
{

    public int SelectedIndex { get; set; }
    public bool AutoCycle { get; set; }
    private TimeSpan AutoCycleTime { get; set; } = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Stores the answer on the given survey and moves SelectedIndex forward, stopping at 16, the
    /// last question index used by the scoring methods.
    /// </summary>
    private void SetAnswer(int value, Survey survey)
    {
        survey.AnswerIndex = value;
        if(SelectedIndex<16)
        {
            SelectedIndex ++;
        }
    }

    /// <summary>
    /// Every UserState field is set before GoToNextStepAsync, so the next step sees the finished
    /// results.
    /// </summary>
    public async Task SubmitSurveyAsync()
    {
        UserState.SelfCompassionScore = GetSelfCompassionScore();
        // The score is banded into a rank. For example, 3.2 is above 2.49 but not above 3.49, so
        // it gives "Medium".
        var rank = UserState.SelfCompassionScore <= 2.49 ? "Low" :
                   UserState.SelfCompassionScore <= 3.49 ? "Medium" :
                     "High";
        // Only Soles entries whose Rank equals the computed rank are candidates, and one is chosen
        // uniformly at random.
        var soles = Soles.SoleList.Where(x => x.Rank == rank).ToList();
        UserState.Soles = soles[new Random().Next(0, soles.Count)];
        (string subScale, double subScaleScore) = GetSubScaleScore();
        UserState.SubScale = subScale;
        UserState.SubScaleScore = subScaleScore;
        await GoToNextStepAsync();
    }

    /// <summary>
    /// Each group averages only scores above zero, so zero scores are left out of the mean.
    /// Isolation has two items and the other groups have three.
    /// </summary>
    private double GetSelfCompassionScore()
    {
        var selfKindness = new[] { UserState.Surveys[0].GetScore(), UserState.Surveys[8].GetScore(), UserState.Surveys[14].GetScore() }.Where(x=>x>0).Average();
        var selfJudgement = new[] { UserState.Surveys[2].GetScore(), UserState.Surveys[6].GetScore(), UserState.Surveys[11].GetScore() }.Where(x => x > 0).Average();
        var commonHumanity = new[] { UserState.Surveys[3].GetScore(), UserState.Surveys[7].GetScore(), UserState.Surveys[12].GetScore() }.Where(x => x > 0).Average();
        var mindfulness = new[] { UserState.Surveys[1].GetScore(), UserState.Surveys[9].GetScore(), UserState.Surveys[15].GetScore() }.Where(x => x > 0).Average();
        var overIdentification = new[] { UserState.Surveys[5].GetScore(), UserState.Surveys[10].GetScore(), UserState.Surveys[16].GetScore() }.Where(x => x > 0).Average();
        var isolation = new[] { UserState.Surveys[4].GetScore(), UserState.Surveys[13].GetScore() }.Where(x => x > 0).Average();
        // Each group counts equally whatever its item count. For example, group means 3, 2, 4, 3,
        // 2 and 4 sum to 18, and 18 / 6 gives 3.
        return new[] { selfKindness, selfJudgement, commonHumanity, mindfulness, overIdentification, isolation }.Sum() / 6;
    }

    /// <summary>
    /// Uses the same item groups as GetSelfCompassionScore but scores them with GetScoreDesc, then
    /// returns the name and mean of the highest group.
    /// </summary>
    private (string, double) GetSubScaleScore()
    {
        var selfKindness = new[] { UserState.Surveys[0].GetScoreDesc(), UserState.Surveys[8].GetScoreDesc(), UserState.Surveys[14].GetScoreDesc() }.Where(x => x > 0).Average();
        var selfJudgement = new[] { UserState.Surveys[2].GetScoreDesc(), UserState.Surveys[6].GetScoreDesc(), UserState.Surveys[11].GetScoreDesc() }.Where(x => x > 0).Average();
        var commonHumanity = new[] { UserState.Surveys[3].GetScoreDesc(), UserState.Surveys[7].GetScoreDesc(), UserState.Surveys[12].GetScoreDesc() }.Where(x => x > 0).Average();
        var mindfulness = new[] { UserState.Surveys[1].GetScoreDesc(), UserState.Surveys[9].GetScoreDesc(), UserState.Surveys[15].GetScoreDesc() }.Where(x => x > 0).Average();
        var overIdentification = new[] { UserState.Surveys[5].GetScoreDesc(), UserState.Surveys[10].GetScoreDesc(), UserState.Surveys[16].GetScoreDesc() }.Where(x => x > 0).Average();
        var isolation = new[] { UserState.Surveys[4].GetScoreDesc(), UserState.Surveys[13].GetScoreDesc() }.Where(x => x > 0).Average();


        // The array order decides ties: FirstOrDefault returns the earliest group that equals the
        // maximum.
        var groupState = new[] {
            (Name: "Self-Kindness",Value: selfKindness ),
            (Name: "Self-Judgement",Value: selfJudgement ),
            (Name: "Common Humanity",Value: commonHumanity ),
            (Name: "Isolation",Value: isolation ),
            (Name: "Mindfulness",Value: mindfulness ),
            (Name: "Over-Identification",Value: overIdentification ),};
        return groupState.FirstOrDefault(x => x.Value == groupState.Max(b => b.Value));
    }

    /// <summary>
    /// Any value outside 1 to 5 gives an empty string.
    /// </summary>
    private string GetAnswerText(int answerValue)
    {
        return answerValue switch
        {
            1 => "เกือบตลอดเวลา",
            2 => "บ่อยมาก",
            3 => "บางครั้ง",
            4 => "ไม่บ่อยมาก",
            5 => "แทบจะไม่เคย",
            _ => ""
        };
    }



}
