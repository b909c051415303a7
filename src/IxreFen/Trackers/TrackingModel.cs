/*
 * Flattens a UserState into plain values for tracking. TrackData copies the profile, choices and
 * scores and reduces nested objects to strings and arrays. TrackingModel is a separate set of four
 * string fields.
 */
using System;
using System.Linq;

namespace IxreFen.Models
{
    public class TrackData
    {
        /// <summary>
        /// Stamped when the TrackData is created; the constructor does not copy
        /// UserState.DateTimeStamp.
        /// </summary>
        public DateTime DateTimeStamp { get; set; } = DateTime.UtcNow;
        public string NickName { get; set; }
        public int? Age { get; set; }
        public string GenderText { get; set; }
        public string Province { get; set; }
        public string LacesStyle { get; set; } = "01";
        public string Color { get; set; } = "black";
        public string Heel { get; set; } = "closeheel";
        public string Clothing { get; set; } = "pants";
        public double SastifyScore { get; set; } = 5;
        public string Exclamation { get; set; } = string.Empty;
        public string SharedStory { get; set; } = string.Empty;
        public string Appriciate { get; set; } = string.Empty;
        public int Steps { get; set; }
        public double SelfCompassionScore { get; set; }
        public double SubScaleScore { get; set; }
        public string SubScale { get; set; } = string.Empty;
        public string Rank { get; set; }
        public string Soles { get; set; }
        public int[] SurveyAnswers { get; set; }
        public string[] BadgeNames { get; set; }
        public string CardImageUrl { get; set; }

        /// <summary>
        /// Lets the type be created empty and filled through its setters.
        /// </summary>
        public TrackData() { }
        /// <summary>
        /// Soles, Surveys and SelectedBoostBadges are dereferenced, so each must be non-null or
        /// construction throws a NullReferenceException.
        /// </summary>
        public TrackData(UserState userState)
        {
            NickName = userState.NickName;
            Age = userState.Age;
            GenderText = userState.GenderText;
            Province = userState.Province;
            LacesStyle = userState.LacesStyle;
            Color = userState.Color;
            Heel = userState.Heel;
            Clothing = userState.Clothing;
            SastifyScore = userState.SastifyScore;
            Exclamation = userState.Exclamation;
            SharedStory = userState.SharedStory;
            Appriciate = userState.Appriciate;
            // Copies the stored Steps value. GetSteps is not called, so no new random number is
            // drawn.
            Steps = userState.Steps;
            SelfCompassionScore = userState.SelfCompassionScore;
            SubScaleScore = userState.SubScaleScore;
            SubScale = userState.SubScale;
            Rank = userState.Soles.Rank;
            Soles = userState.Soles.Charactor;
            // One score per survey in list order, computed through GetScore, so a DESC question
            // answered 1 is recorded as 5.
            SurveyAnswers = userState.Surveys.Select(x => x.GetScore()).ToArray();
            // Stores each badge's MediumName. For every badge in BoostBadgeList all three names
            // are equal, so the tier makes no difference.
            BadgeNames = userState.SelectedBoostBadges.Select(x => x.MediumName).ToArray();
            CardImageUrl = userState.CardImageUrl;
        }
    }

    public class TrackingModel
    {
        public string Data { get; set; }
        public string Project { get; set; }
        public string State { get; set; }
        public string UserAgent { get; set; }
    }
}
