/*
 * One survey question with its chosen answer and a score derived from it.
 */
namespace IxreFen.Models
{
    public class Survey
    {
        public int SurveyId { get; set; }
        public string Question { get; set; } = string.Empty;
        public string SortType { get; set; } = "ASC"; //options => ASC, DESC
        public int? AnswerIndex { get; set; }

        /// <summary>
        /// SortType is matched case-sensitively. "ASC" returns the answer as it is (null gives 0),
        /// "DESC" reverses it, and any other value scores 0.
        /// </summary>
        public int GetScore()
        {
            switch (SortType)
            {
                case "ASC":
                    return AnswerIndex ?? 0;
                case "DESC":
                    return GetScoreDesc();
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps 1..5 onto 5..1, so answer 2 scores 4. Null or any other value scores 0.
        /// </summary>
        public int GetScoreDesc()
        {
            switch (AnswerIndex)
            {
                case 1:
                    return 5;
                case 2:
                    return 4;
                case 3:
                    return 3;
                case 4:
                    return 2;
                case 5:
                    return 1;
                default:
                    return 0;
            }
        }
    }
}
