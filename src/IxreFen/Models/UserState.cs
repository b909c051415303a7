/*
 * Holds what the journey records about one visitor: profile, shoe and outfit choices, survey
 * answers, scores and chosen badges, with defaults for the customisation fields.
 */
using IxreFen.References;
using System;
using System.Collections.Generic;

namespace IxreFen.Models
{
    public class UserState
    {
        public int CurrentStageIndex { get; set; }
        /// <summary>
        /// Set once, in UTC, when the instance is created.
        /// </summary>
        public DateTime DateTimeStamp { get; set; } = DateTime.UtcNow;
        public string NickName { get; set; }
        public int? Age { get; set; }
        public Gender? Gender { get; set; }
        public string GenderText { get; set; }
        public Level Level { get; set; }
        public int? ProvinceId { get; set; }
        public string Province { get; set; }
        public string ShoeImage { get; set; }
        public string LacesStyle { get; set; } = "01";
        public string Color { get; set; } = "black";
        public string Heel { get; set; } = "closeheel";
        public string Clothing { get; set; } = "pants";
        public double SastifyScore { get; set; } = 5;
        public string Exclamation { get; set; } = string.Empty;
        /// <summary>
        /// Each instance starts with its own list from SurveyQuestions.GetSurveyList().
        /// </summary>
        public List<Survey> Surveys { get; set; } = SurveyQuestions.GetSurveyList();
        public string SharedStory { get; set; } = string.Empty;
        public string Appriciate { get; set; } = string.Empty;
        public int Steps { get; set; }
        /// <summary>
        /// Approximates days lived. A null Age counts as 1, so 365 goes in and the result falls
        /// between 165 and 365; Age 20 gives 7100 to 7300. The Steps property is not set here.
        /// </summary>
        public int GetSteps() => RandomMinus(Age.GetValueOrDefault(1) * 365, 200);
        public BoostBadge[] SelectedBoostBadges { get; set; }
        public static int RandomMinus(int x, int max)
        {
            var random = new Random();
            // Random.Next excludes its upper bound, so x + 1 makes x itself reachable and the
            // range is x - max to x inclusive.
            return random.Next(x - max, x + 1);
        }
        public Picker Picker { get; set; }
        public double SelfCompassionScore { get; set; }
        public double SubScaleScore { get; set; }
        public string SubScale { get; set; }
        public SoleItem Soles { get; set; }
        public string CardImageUrl { get; set; }
    }
}
