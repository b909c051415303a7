/*
 * Defines a pickable badge that has a low, medium and high wording, plus a fixed catalogue of nine
 * badges built once in a static constructor. GetBadgeTitle and GetBadgeText pick among the three
 * wordings by comparing a score against two cut-offs. ImageUrl switches a badge to its selected
 * artwork by rewriting its path. The catalogue is a public static field, so every caller shares
 * the same list and the same BoostBadge objects, including their IsSelected flags.
 */
using IxreFen.Models;
using System;
using System.Collections.Generic;

namespace IxreFen.Models
{
    /// <summary>
    /// One badge: three score-dependent texts and names, a base image path and a selection flag.
    /// </summary>
    public class BoostBadge
    {
        /// <summary>
        /// Defaults to empty rather than null. Every catalogue entry assigns it a short key.
        /// </summary>
        public string FileName { get; set; } = string.Empty;
        public string LowText { get; set; }
        public string LowName { get; set; }
        public string MediumText { get; set; }
        public string MediumName { get; set; }
        public string HighText { get; set; }
        public string HighName { get; set; }
        /// <summary>
        /// Expected to contain a "normal" path segment, from which ImageUrl derives the selected
        /// image.
        /// </summary>
        public string BaseImageUrl { get; set; }
        /// <summary>
        /// Only affects ImageUrl here; nothing in this class sets it.
        /// </summary>
        public bool IsSelected { get; set; }
        /// <summary>
        /// Replaces every occurrence of "normal" in the path, so "/images/badges/normal/boba.png"
        /// becomes "/images/badges/selected/boba.png" while selected. With IsSelected false, the
        /// base path is returned unchanged.
        /// </summary>
        public string ImageUrl => IsSelected ? BaseImageUrl.Replace("normal", "selected") : BaseImageUrl;
    }

    public static class BoostBadgeExtensions
    {
        /// <summary>
        /// Filled by the static constructor before any member of this class is first used, so it is
        /// ready when either extension method runs. Because it is a public mutable field, code
        /// elsewhere can replace or alter it.
        /// </summary>
        public static List<BoostBadge> BoostBadgeList;

        /// <summary>
        /// Scores up to 2.49 get the low name, scores above 2.49 up to 3.49 get the medium name,
        /// and anything higher gets the high name. So 2.5 and 3.0 give medium, and 3.5 gives high.
        /// A NaN score fails both comparisons and falls to high.
        /// </summary>
        public static string GetBadgeTitle(this BoostBadge boostBadge, double score)
        {
            return score switch
            {
                <= 2.49 => boostBadge.LowName,
                <= 3.49 => boostBadge.MediumName,
                _ => boostBadge.HighName
            };
        }
        /// <summary>
        /// Uses the same cut-offs as GetBadgeTitle, so a score picks the title and text from the
        /// same tier. A score of 2.495 counts as medium in both, since it is above 2.49.
        /// </summary>
        public static string GetBadgeText(this BoostBadge boostBadge, double score)
        {
            return score switch
            {
                <= 2.49 => boostBadge.LowText,
                <= 3.49 => boostBadge.MediumText,
                _ => boostBadge.HighText
            };
        }

        /// <summary>
        /// Runs once, before the first access to BoostBadgeList or either extension method.
        /// </summary>
        static BoostBadgeExtensions()
        {
            // Nine entries in a fixed order. In every entry LowName, MediumName and HighName are
            // the same string, so GetBadgeTitle returns one title per badge whatever the score,
            // and only the three texts vary. Each BaseImageUrl points into the normal folder,
            // which ImageUrl relies on when it swaps in the selected artwork.
            BoostBadgeList = new List<BoostBadge>
            {
                new BoostBadge
                {
                    // Text fields are user-facing copy shown as written. The Low, Medium and High
                    // variants are the three tiers GetBadgeText picks from.
                    LowText = "หยิบปากกามาละเลงรองเท้าให้สนุก พื้นที่แสดงตัวตนได้ไม่ต้องกังวลยังมีอยู่เสมอ ปล่อยให้ตัวเองได้เป็นตัวเอง : ) ",
                    MediumText = "หยิบปากกามาละเลงรองเท้าให้สนุก เปรอะแค่ไหนก็สไตล์ใครสไตล์มัน ความหลากหลายของเรา มันไม่จำเป็นต้องเหมือนกัน",
                    HighText = "หยิบปากกามาละเลงรองเท้าให้สนุก ประกาศชัดว่านี่แหละตัวเรา! ไม่เหมือนคนอื่นก็ไม่ใช่ปัญหา แค่รู้ตัวอยู่ว่าเราก็ดีพอ ; )",
                    LowName = "ปากกาลบคำผิด",
                    MediumName = "ปากกาลบคำผิด",
                    HighName = "ปากกาลบคำผิด",
                    BaseImageUrl = "/images/badges/normal/magic-pen.png",
                    FileName = "magic-pen"
                },
                new BoostBadge
                {
                    LowText = "Smiley ยิ้มกว้างงงให้! ยิ้มได้บ้างยัง? :) จะยากเหนื่อยหนักแค่ไหนก็ไม่มีใครบอกว่าต้องห้ามยิ้ม :) ความรู้สึกต่างๆ เกิดพร้อมกันได้ไม่แปลกเลย ",
                    MediumText = "Smiley ยิ้มกว้างงงให้! คอยเช็คใจเรื่อยๆ เพราะเศร้าวันนี้ อาจไม่เศร้าเท่าเมื่อวาน สังเกตอารมณ์ที่เปลี่ยนไป และไม่เป็นไรที่จะรู้สึกเศร้า",
                    HighText = "Smiley ยิ้มกว้างงงให้! แฮปปี้ก็ยิ้มให้เต็มที่ ซึมบ้างก็เกิดได้เป็นธรรมดา เข้าใจไว้แบบนี้รอยยิ้มโดยเฉลี่ยไม่มีลดฮวบแน่นอน",
                    LowName = "Smiley ยิ้มกว้างงง",
                    MediumName = "Smiley ยิ้มกว้างงง",
                    HighName = "Smiley ยิ้มกว้างงง",
                    BaseImageUrl = "/images/badges/normal/smilely.png",
                    FileName = "smiley"

                },
                new BoostBadge
                {
                    LowText = "ใช้ชีวิตผ่าน ‘มุมมอง’ แบบไหนก็เหมือนใส่ฟิลเตอร์ที่ทำให้เห็นทุกสิ่งเป็นสีนั้นไม่รู้ตัว ถ้าฟิลเตอร์ไหนทำเรามัวหมองก็ได้เวลาถอดมัน! ",
                    MediumText = "ใช้ชีวิตผ่าน ‘มุมมอง’ แบบไหนก็เหมือนใส่ฟิลเตอร์ ที่ทำให้เห็นทุกสิ่ง เป็นสีนั้นไม่รู้ตัว วันแบบไหนจะรออยู่ ก็ถอดแว่นมา มองตามจริงได้ทุกเมื่อ",
                    HighText = "ใช้ชีวิตผ่าน ‘มุมมอง’ แบบไหนก็เหมือนใส่ฟิลเตอร์จนมองทุกสิ่งเป็นสีนั้นไม่รู้ตัว บางจังหวะก็สบตากันแบบไร้ฟิลเตอร์จากมุมมองเป็นกลางดีกว่า",
                    LowName = "แว่นกันแดดเลนส์สี",
                    MediumName = "แว่นกันแดดเลนส์สี",
                    HighName = "แว่นกันแดดเลนส์สี",
                    BaseImageUrl = "/images/badges/normal/sunglasses.png",
                    FileName = "sunglasses"
                },
                new BoostBadge
                {
                    LowText = "วันไหนทำร้อนๆ หนาวๆ ยังมีฮู้ดงูเหลือมไว้ใส่กอดรัดตัวเองให้อุ่นกายอุ่นใจ ไม่สบายใจตรงไหนก็รู้ว่ามีสิทธิใช้ตัวช่วยที่ตอบโจทย์ตัวเองเสมอนะ",
                    MediumText = "วันไหนทำร้อนๆ หนาวๆ ยังมีฮู้ดงูเหลือม ไว้ใส่กอดรัดตัวเอง ให้อุ่นกายอุ่นใจ เรามันก็เท่ซะด้วย แคร์ตัวเองเป็นเมื่อไหร่ ก็หายลำบากว้าวุ่นเลย ",
                    HighText = "วันไหนทำร้อนๆ หนาวๆ ยังมีฮู้ดงูเหลือมไว้ใส่กอดรัดตัวเองให้อุ่นกายอุ่นใจ ใช้ตัวช่วยบ้างไม่ได้แปลว่าอ่อนแอแต่แปลว่าแคร์ตัวเองมากพอ",
                    LowName = "เสื้อฮู้ดลายงูเหลือม",
                    MediumName = "เสื้อฮู้ดลายงูเหลือม",
                    HighName = "เสื้อฮู้ดลายงูเหลือม",
                    BaseImageUrl = "/images/badges/normal/snake.png",
                    FileName = "snake"
                },
                new BoostBadge
                {
                    LowText = "one-minute solution สำหรับรองเท้าผ่านศึก กี่รอยแยกก็ประกอบกลับมาใหม่ได้! เตือนใจว่า \"เป็นแผลได้ก็หายเจ็บได้เหมือนกัน\"",
                    MediumText = "one-minute solution สำหรับรองเท้าสมบุกสมบัน ที่ส้นชอบเปิด เปราะบางบ้าง แข็งแรงบ้างสลับกันไป ล้มปุ๊บซ่อมปั๊บแล้วไปต่อ!",
                    HighText = "one-minute solution สำหรับรองเท้าสายลุยทุกท่าน! หัดพกอุปกรณ์ไว้ซ่อม(ใจ) กันแต่เนิ่นๆ คือเคล็ดลับความจอยของชีวิต",
                    LowName = "ก้าวตราช้างทำถึงเรื่องถึกทน",
                    MediumName = "ก้าวตราช้างทำถึงเรื่องถึกทน",
                    HighName = "ก้าวตราช้างทำถึงเรื่องถึกทน",
                    BaseImageUrl = "/images/badges/normal/glue.png",
                    FileName = "glue"
                },
                new BoostBadge
                {
                    LowText = "ชานมสักแก้วแทนการให้รางวัลตัวเองสม่ำเสมอ อีกหน้าตาของความใจดีกับตัวเองก็คือการไม่ละเลยความสุขของทั้งกายใจนะ :)",
                    MediumText = "ชานมสักแก้ว แทนการให้รางวัล ตัวเองสม่ำเสมอ เซ็งๆ เบื่อๆ บางวันอย่าคิดให้ยาก เคี้ยวไข่มุกพอหนุบหนับ เดี๋ยวกำลังใจมาเอง!",
                    HighText = "ชานมสักแก้วแทนการให้รางวัลตัวเองสม่ำเสมอ บางทีชีวิตก็เฟลเกิน ขอเติมไข่มุกและความหวานให้สดชื่น..อ่าาาาส์ ",
                    LowName = "ชานมแก้วโปรด",
                    MediumName = "ชานมแก้วโปรด",
                    HighName = "ชานมแก้วโปรด",
                    BaseImageUrl = "/images/badges/normal/boba.png",
                    FileName = "boba"
                },
                new BoostBadge
                {
                    LowText = "ของสามัญประจำบ้านที่สูดกันประจำ ยืนยันว่าใครๆ ก็มีวันที่ไม่ไหวกันได้ทั้งนั้นไม่เป็นไร หยุดดมให้ชื่นใจ แล้วค่อยไปกันต่ออ",
                    MediumText = "ของสามัญประจำบ้านที่สูดกันประจำ มีเพื่อนร่วมทางไปด้วยกันจะกลัวอะไร พักก่อนค่อยก้าวต่อไป ยังไงก็ถึงเป้าหมายเหมือนกัน",
                    HighText = "ของสามัญประจำบ้านที่สูดกันประจำ พกไว้ไม่อายเพราะมีวันที่ต้องการแน่ คติประจำใจคือไม่ไหวไม่ฝืนน",
                    LowName = "ยาดมจงหายใจ",
                    MediumName = "ยาดมจงหายใจ",
                    HighName = "ยาดมจงหายใจ",
                    BaseImageUrl = "/images/badges/normal/inhaler.png",
                    FileName = "inhaler"
                },
                new BoostBadge
                {
                    LowText = "อยากมูเรียกกำลังใจก็ทำได้ไม่ผิดเพราะความรู้สึกเฟลมันเกิดได้แบบ universal แต่ไม่ได้แปลว่าเธอทำอะไรก็ไม่โอเค ตบบ่าตัวเองบูสท์พลังกัน",
                    MediumText = "ไม่มั่นใจในวันไม่จึ้งจน อยากมูบูสพลังมันมีกันได้ แค่อย่าลืมว่าความเป็นเราเพียวๆ มันดีพอเสมอ จัดต่อเมื่อพร้อมไม่ต้องหวั่น",
                    HighText = "ปังมาแค่ไหนก็มีวันอยากใช้ตัวช่วยบูสท์ๆ บ้าง มูอย่างเข้าใจว่าวันไม่จึ้งมีได้เป็นธรรมดาแล้วเรียกพลังกลับมา เธอทำได้!",
                    LowName = "สติกเกอร์ยันต์บูสพลัง",
                    MediumName = "สติกเกอร์ยันต์บูสพลัง",
                    HighName = "สติกเกอร์ยันต์บูสพลัง",
                    BaseImageUrl = "/images/badges/normal/talisman.png",
                    FileName = "talisman"
                },
                new BoostBadge
                {
                    LowText = "หนึ่งกอดขอมอบให้ฟรีๆ แถมคนกอดฝากบอกว่า“ที่ผ่านมาพยายามได้ดีแล้ว อยากให้เธอเห็นตัวเองอย่างที่เราเห็นนะ” :)  ",
                    MediumText = "หนึ่งกอดขอมอบให้ฟรีๆ แถมคนกอดฝากบอกว่า “มันคงมีวันที่เป็น bad day แต่นั่นไม่ใช่ bad life เสมอไป”",
                    HighText = "หนึ่งกอดขอมอบให้ฟรีๆ คนกอดฝากบอกว่า “เติบโตมาได้ดีขนาดนี้ก็อย่าลืมภูมิใจในตัวเองมากๆ ด้วย!”",
                    LowName = "ป้าย Free Hug เพื่อแก",
                    MediumName = "ป้าย Free Hug เพื่อแก",
                    HighName = "ป้าย Free Hug เพื่อแก",
                    BaseImageUrl = "/images/badges/normal/freehug.png",
                    FileName = "freehug"
                },
            };
        }
    }
}
