/*
 * Supplies the fixed 17-item questionnaire that the surveys page steps through, as a list of
 * Survey objects with SurveyId 1 to 17 in list order, so a question's 0-based index is its
 * SurveyId minus one. Each item also carries a SortType of "DESC" (nine items) or "ASC" (eight
 * items). In DataPageTests the nine DESC items, at indices 0, 1, 3, 7, 8, 9, 12, 14 and 15, form
 * the group that must be answered at one extreme, and every other item at the opposite extreme, to
 * score 5 or 1. The same tests tie subscales to index groups: 1, 9 and 15 to Mindfulness, 4 and 13
 * to Isolation, and 5, 10 and 16 to Over-Identification.
 */
using System.Collections.Generic;
using IxreFen.Models;

namespace IxreFen.References
{
    public static class SurveyQuestions
    {
        /// <summary>
        /// Builds new Survey objects on every call, so answers written into one returned list never
        /// show up in a list from a later call.
        /// </summary>
        public static List<Survey> GetSurveyList()
        {
            return new List<Survey>
            {
                new()
                {
                    // Keep SurveyId equal to list position plus one, because the tests address
                    // questions by index and expect the progress counter to run from 1/17 to
                    // 17/17.
                    SurveyId = 1,
                    Question = "เวลาเจอเรื่องยาก ฉันพูดกับตัวเองอย่างอ่อนโยน",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 2,
                    Question = "เวลาเรื่องแย่ๆ เกิดขึ้น ฉันพยายามมองมันตามที่เป็นจริง",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 3,
                    Question = "ฉันตำหนิตัวเองแรงๆ เวลาทำอะไรพลาด",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 4,
                    Question = "เวลาทำพลาด ฉันนึกได้ว่าใครๆ ก็พลาดกันได้",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 5,
                    Question = "เวลาเศร้า ฉันรู้สึกว่ามีแค่ฉันคนเดียวที่เป็นแบบนี้",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 6,
                    Question = "เวลาเจอเรื่องไม่สบายใจ ฉันคิดวนอยู่กับมันไม่หยุด",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 7,
                    Question = "ฉันหงุดหงิดกับข้อเสียของตัวเอง",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 8,
                    Question = "เวลารู้สึกแย่ ฉันเตือนตัวเองว่าคนอื่นก็เคยรู้สึกแบบนี้เหมือนกัน",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 9,
                    Question = "ฉันดูแลและใส่ใจตัวเองในวันที่รู้สึกแย่",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 10,
                    Question = "เวลาอารมณ์เสีย ฉันรับรู้ความรู้สึกนั้นโดยไม่ปล่อยให้มันท่วมท้น",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 11,
                    Question = "เวลาทำพลาดเรื่องสำคัญ ฉันจมอยู่กับความรู้สึกว่าตัวเองไม่ดีพอ",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 12,
                    Question = "ฉันใจร้ายกับตัวเองเวลาชีวิตไม่เป็นอย่างที่หวัง",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 13,
                    Question = "ฉันมองว่าความผิดพลาดเป็นเรื่องธรรมดาที่ทุกคนเจอ",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 14,
                    Question = "เวลาล้มเหลว ฉันรู้สึกโดดเดี่ยวและแยกตัวจากคนอื่น",
                    SortType = "ASC",
                },
                new()
                {
                    SurveyId = 15,
                    Question = "ฉันให้กำลังใจตัวเองเหมือนที่ให้กำลังใจเพื่อน",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 16,
                    Question = "เวลาเจ็บปวดใจ ฉันพยายามมองเรื่องนั้นอย่างใจเย็น",
                    SortType = "DESC",
                },
                new()
                {
                    SurveyId = 17,
                    Question = "เวลารู้สึกแย่ ฉันมักคิดถึงแต่สิ่งที่ผิดพลาด",
                    SortType = "ASC",
                },
            };
        }
    }
}
